/*
 * Drives the playback and media side of the evaluation form. A timer animates a symbol's stored
 * writing on drawArea1, either by cutting equal bands from one tall image or by stepping through
 * separately stored images. Symbol and lesson audio plays through SoundPlayer, or is written to an
 * .mp3 file and played in Windows Media Player, and the embedded player can replay itself after a
 * pause. Other handlers save captured frames as animated GIFs, upload lesson images and PowerPoint
 * decks (stored as one JPG record per slide), and reset the drawing areas when a symbol combo
 * changes. The handlers share form fields such as _SymbolID, StandardID, y, i, LastIDCreatedImage,
 * IsAutoStopMediaPlayer and IsTab2SymbolChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;
using System.Collections;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using BririDor;
using Gif.Components;
using WMPLib;
using AxWMPLib;
using BririDor.EV;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace BririDor.EV
{
    public partial class frmEvaluate : Form
    {
        /// <summary>
        /// Clears tx and splits text on ';', dropping empty pieces. Only when exactly two pieces
        /// remain does it append the first in bold after a newline, then the second in regular. For
        /// example, "Score;80" shows a bold "Score" followed by "80", while "Score;" or "a;b;c"
        /// leave tx empty. Both fonts are built from txtScore's selection font, whichever box is
        /// passed in.
        /// </summary>
        private void AddScoreText(string text, RichTextBox tx)
        {
            tx.Text = "";
            string[] arr = text.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length == 2)
            {
                tx.DeselectAll();
                tx.SelectionFont = new System.Drawing.Font(txtScore.SelectionFont, FontStyle.Bold);
                tx.AppendText(Environment.NewLine + arr[0]);
                tx.SelectionFont = new System.Drawing.Font(txtScore.SelectionFont, FontStyle.Regular);
                tx.AppendText(arr[1]);
            }
        }

        /// <summary>
        /// Does the same as AddScoreText, except that the bold and regular fonts are derived from
        /// txtResults' selection font.
        /// </summary>
        private void AddGenaralText(string text, RichTextBox tx)
        {
            tx.Text = "";
            string[] arr = text.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length == 2)
            {
                tx.DeselectAll();
                tx.SelectionFont = new System.Drawing.Font(txtResults.SelectionFont, FontStyle.Bold);
                tx.AppendText(Environment.NewLine + arr[0]);
                tx.SelectionFont = new System.Drawing.Font(txtResults.SelectionFont, FontStyle.Regular);
                tx.AppendText(arr[1]);
            }
        }

        /// <summary>
        /// Fully resets the right-hand writing attempt. Strokes on drawArea and drawArea2, the
        /// score and result text, and the hit-test marks are all removed. The current symbol's
        /// Feedback and DrawSample are cleared and saved through ss.UpdateSymbol. Captured frames
        /// are emptied and capture is switched off, so btnCapture cannot save frames from the
        /// undone attempt.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            drawArea.MyBmp = null;
            drawArea.UndoAll();
            drawArea2.UndoAll();
            txtResults.Clear();
            txtScore.Clear();
            lblSegmentName.Text = "";
            drawArea.MarkCircleList.Clear();
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                sym.Feedback = "";
                sym.DrawSample = "";
                ss.UpdateSymbol(sym);
            }
            drawArea.imageList.Clear();
            btnCapture.Enabled = false;
            chkCaptureImage.Checked = false;
            drawArea.IsHitTest = false;
        }

        /// <summary>
        /// Counts the graphics objects held in the area's GraphicsList.
        /// </summary>
        int GetStrokeCount(DrawArea _drawArea)
        {
            int strokeCount = _drawArea.GraphicsList.Count;
            return strokeCount;
        }

        /// <summary>
        /// Advances the drawArea1 animation by one frame per tick. It has two modes, chosen by
        /// sym.IsCreatedImage. In strip mode, it shows the next horizontal band of the stored
        /// image. In created-image mode, it loads the SymbolImage for the ID last shown and then
        /// stores the returned record's ID. When either mode runs out of frames, the timer stops
        /// and Replay is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A local SymbolServices is created here instead of using the field ss.
            SymbolServices ss = new SymbolServices();
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                if (sym.IsCreatedImage == false)
                {
                    // In strip mode, a symbol with no stored image leaves the timer running
                    // without drawing anything.
                    if (sym.Data == null)
                    {
                        return;
                    }
                    // The strip is decoded again from the stored bytes on every tick.
                    MemoryStream strm = new MemoryStream(sym.Data);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(strm);
                    Bitmap b = (Bitmap)img;
                    // The strip holds NoOfStroke bands of equal height. Integer division drops the
                    // leftover rows. For example, a 601 px strip with 3 strokes gives H = 200, and
                    // the bottom row is never shown.
                    int H = b.Height / sym.NoOfStroke;
                    // Stops once the next band would pass the bottom. With a height of 600 and H =
                    // 200, bands start at 0, 200 and 400. On the next tick, 600 + 200 > 600, so
                    // playback ends.
                    if ((y + H) > b.Height)
                    {
                        // Resetting y and i here lets the next Replay start again from the top
                        // band.
                        y = 0;
                        i = 0;
                        timer1.Stop();
                        btnReplay.Visible = true;
                        return;
                    }
                    Rectangle SrcRect = new Rectangle(0, y, b.Width, H);
                    Bitmap b1 = b.Clone(SrcRect, PixelFormat.Undefined);
                    drawArea1.SetBackground1(false);
                    // The band is scaled to fit drawArea1. Because OnlyResizeIfWider is true, a
                    // band narrower than the area keeps its own width.
                    drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(b1, drawArea1.Width, drawArea1.Height, true));
                    y += H;
                    i += 1;
                    return;
                }
                drawArea1.SetBackground1(true);
                if (sym.IsCreatedImage)
                {
                    // Asks for a created image using the ID shown last. LastIDCreatedImage is 0 at
                    // the start of playback.
                    SymbolImage sit = sis.GetSymbolImage(_SymbolID, LastIDCreatedImage);
                    if (sit != null)
                    {
                        MemoryStream strm1 = new MemoryStream(sit.Data);

                        System.Drawing.Image img1 = System.Drawing.Image.FromStream(strm1);
                        Bitmap b1 = (Bitmap)img1;

                        drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(b1, drawArea1.Width, drawArea1.Height, true));
                        // Remembering this ID lets the next tick ask relative to the image just
                        // drawn.
                        LastIDCreatedImage = sit.ID;
                    }
                    else
                    {
                        // A null result ends playback. Resetting LastIDCreatedImage to 0 makes the
                        // next replay begin from the first image again.
                        timer1.Stop();
                        btnReplay.Visible = true;
                        LastIDCreatedImage = 0;

                    }
                }
            }
        }

        /// <summary>
        /// Blanks drawArea1 with a 1×1 bitmap, then restarts the timer. The counters and
        /// LastIDCreatedImage were already reset when the previous run stopped, so the animation
        /// begins from its first frame.
        /// </summary>
        private void btnReplay_Click(object sender, EventArgs e)
        {

            drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, new Bitmap(1, 1));
            btnReplay.Visible = false;
            timer1.Start();
        }

        /// <summary>
        /// Plays the symbol's Audio bytes only when the current StandardID resolves to a standard.
        /// PlaySync blocks the UI thread until the clip ends.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            Standard std = stds.GetStandard(StandardID);
            if (std != null)
            {

                SymbolServices ss = new SymbolServices();
                Symbol sym = ss.GetSymbol(_SymbolID);
                if (sym != null && sym.Audio != null)
                {
                    MemoryStream strm = new MemoryStream(sym.Audio);
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(strm);
                    player.PlaySync();
                }
            }
        }

        /// <summary>
        /// Evaluates the drawArea1 writing, reporting into txtScore and txtResults. The strokes
        /// stay in place, unlike button2_Click.
        /// </summary>
        private void btnConfirm1_Click(object sender, EventArgs e)
        {
            Evaluate(drawArea1, txtScore, txtResults);

        }

        /// <summary>
        /// Clears drawArea1 strokes and the result text, and saves the symbol with an empty
        /// Feedback. DrawSample is left untouched, unlike btnUndo_Click.
        /// </summary>
        private void btnUndo1_Click(object sender, EventArgs e)
        {
            drawArea1.UndoAll();
            txtResults.Clear();
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                sym.Feedback = "";
                ss.UpdateSymbol(sym);
            }
        }
        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same standard and symbol guards as btnPlay_Click, but hands the symbol's
        /// Audiomp3 bytes to the static PlayMp3.
        /// </summary>
        private void btnPlaymp3_Click(object sender, EventArgs e)
        {
            Standard std = stds.GetStandard(StandardID);
            if (std != null)
            {

                SymbolServices ss = new SymbolServices();
                Symbol sym = ss.GetSymbol(_SymbolID);
                if (sym != null)
                {
                    if (sym.Audiomp3 != null)
                    {
                        MemoryStream strm = new MemoryStream(sym.Audiomp3);
                        PlayMp3(sym, strm);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the mp3 bytes to a per-user file named after the symbol, then plays it in a new
        /// WindowsMediaPlayer object, not the player on the form. This means
        /// axWindowsMediaPlayer1_PlayStateChange and its repeat logic do not apply here. Any
        /// exception while writing is swallowed, and playback is still attempted on the same path.
        /// </summary>
        private static void PlayMp3(Symbol s, MemoryStream mem)
        {
            // The path is under ApplicationData\BririDor\BririDorBV, and FileMode.Create
            // overwrites an earlier file for the same symbol ID.
            string FilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\BririDor\\BririDorBV\\" + s.SymbolID + ".mp3";

            try
            {
                FileStream f = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite);
                // The stream was just created over the byte array, so its position is 0 and one
                // Read call copies all of it.
                byte[] b1 = new byte[mem.Length];
                mem.Read(b1, 0, (int)mem.Length);
                f.Write(b1, 0, b1.Length);
                mem.Close();
                f.Close();
            }
            catch
            {
            }

            WMPLib.WindowsMediaPlayer p = new WMPLib.WindowsMediaPlayerClass();
            p.URL = FilePath;
            p.controls.play();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns unless the combo has focus, so value changes made while focus is elsewhere do
        /// not reload the symbol. The media player and results are cleared before the new symbol is
        /// loaded.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.Focused == false)
            {
                return;
            }
            ClearMediaPlayer();
            txtResults.Clear();
            if (cmbSymbol.SelectedValue != null)
            {
                // When parsing fails, TryParse sets _SymbolID to 0, and the GetSymbol call below
                // is made with 0.
                int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
            }
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                // A letter reloads the letter font tab. Any other type goes to number tracing.
                if (sym.MainType == Symbol.SymbolType.Letter)
                {
                    SetTab3SymbolChange();

                }
                else
                {
                    SetNumberTracingData(sym);
                }
            }
        }

        /// <summary>
        /// Resetting LastIDCreatedImage to 0 makes created-image playback restart at the first
        /// image for the new symbol. Marks and hit testing on the right-hand area are cleared too.
        /// </summary>
        private void SetTab3SymbolChange()
        {
            drawArea1.SetBackground1(true);
            LastIDCreatedImage = 0;
            LoadFontTabData();
            drawArea.MarkCircleList.Clear();
            drawArea.IsHitTest = false;
        }

        /// <summary>
        /// Frames are only collected into drawArea.imageList while the capture option is on. With
        /// no frames there is nothing to encode, so the user is told and nothing is saved.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {

            if (drawArea.imageList.Count == 0)
            {
                MessageBox.Show("Please check Capture Image option and draw the letter first", "BririDor");
                return;
            }
            DoSend();

        }


        /// <summary>
        /// Asks for a .gif path, and on cancel restores the cursor and returns. Each captured frame
        /// is then written into an animated GIF. Afterwards the frames are discarded and capture is
        /// switched off, so the next capture starts from an empty list.
        /// </summary>
        private void DoSend()
        {
            Cursor = Cursors.WaitCursor;
            Course c = cs.GetCourse(CourseID);
            Symbol sym = ss.GetSymbol(_SymbolID);
            string fileName = "";
            saveFileDialog1.Filter = "GIF Files *.gif|*.gif;";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                fileName = saveFileDialog1.FileName;
            }
            else
            {
                Cursor = Cursors.Default;
                return;
            }

            string fileT = fileName;
            AnimatedGifEncoder e = new AnimatedGifEncoder();
            e.Start(fileT);
            // Sets a 200 ms delay between frames. With the Gif.Components encoder, a repeat count
            // of 0 makes the GIF loop indefinitely.
            e.SetDelay(200);
            e.SetRepeat(0);
            foreach (System.Drawing.Image img in drawArea.imageList)
            {
                e.AddFrame(img);
            }

            e.Finish();
            drawArea.imageList.Clear();
            btnCapture.Enabled = false;
            MessageBox.Show("Image " + " successfully captured", "BririDor BV");
            chkCaptureImage.Checked = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Practice-tab form of DoSend. It takes the area and path from the caller, shows no dialog
        /// or message, and resets the practice capture button and option.
        /// </summary>
        private void DoSend(DrawArea da, string fileName)
        {
            Course c = cs.GetCourse(CourseID);
            Symbol sym = ss.GetSymbol(_SymbolID);

            string fileT = fileName;
            AnimatedGifEncoder e = new AnimatedGifEncoder();
            e.Start(fileT);
            e.SetDelay(200);
            e.SetRepeat(0);
            foreach (System.Drawing.Image img in da.imageList)
            {
                e.AddFrame(img);
            }

            e.Finish();
            da.imageList.Clear();
            btnPracSaveImg.Enabled = false;
            chkCapturePracImage.Checked = false;
        }

        /// <summary>
        /// Evaluate must read the strokes before UndoAll removes them, so the next attempt starts
        /// on a blank area.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Evaluate(drawArea1, txtScore, txtResults);
            drawArea1.UndoAll();
        }

        /// <summary>
        /// Writes the bytes to a file named by audioid and plays it in the embedded
        /// axWindowsMediaPlayer1. Setting IsAutoStopMediaPlayer to true first allows
        /// PlayStateChange to replay the clip. The current playlist is emptied before the new URL
        /// is loaded.
        /// </summary>
        private void PlayMp3(int audioid, MemoryStream mem)
        {
            string FilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BririDor\\BririDorBV\\" + audioid + ".mp3";
            try
            {
                FileStream f = new FileStream(FilePath, FileMode.Create, FileAccess.ReadWrite);
                byte[] b1 = new byte[mem.Length];
                mem.Read(b1, 0, (int)mem.Length);
                f.Write(b1, 0, b1.Length);
                mem.Close();
                f.Close();
            }
            catch
            {

            }
            IsAutoStopMediaPlayer = true;
            axWindowsMediaPlayer1.Visible = true;
            axWindowsMediaPlayer1.currentPlaylist.clear();
            axWindowsMediaPlayer1.URL = FilePath;
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        /// <summary>
        /// Reacts only to Ended or Stopped. Replays need IsAutoStopMediaPlayer and a Stopped state;
        /// a MediaEnded event passes the outer check but none of the inner ones. When a symbol is
        /// selected (_SymbolID &gt; 0), IsSymbolAudioRepeat decides. Otherwise, with a lesson
        /// selected, IsLessonAudioRepeat decides.
        /// </summary>
        private async void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (axWindowsMediaPlayer1.playState == WMPPlayState.wmppsMediaEnded || axWindowsMediaPlayer1.playState == WMPPlayState.wmppsStopped)
            {
                if (IsAutoStopMediaPlayer)
                {
                    if (_SymbolID > 0)
                    {
                        if (IsSymbolAudioRepeat && axWindowsMediaPlayer1.playState == WMPPlayState.wmppsStopped && IsAutoStopMediaPlayer)
                        {
                            // The replay starts after 5 seconds unless the form was closed or the
                            // player stopped by hand meanwhile. The form is not blocked while it
                            // waits.
                            await System.Threading.Tasks.Task.Delay(5000);
                            if (IsAutoStopMediaPlayer)
                                axWindowsMediaPlayer1.Ctlcontrols.play();
                        }
                    }
                    else if (StandardID > 0)
                    {
                        // The lesson branch follows the same 5-second wait and flag recheck as the
                        // symbol branch above.
                        if (IsLessonAudioRepeat && axWindowsMediaPlayer1.playState == WMPPlayState.wmppsStopped && IsAutoStopMediaPlayer)
                        {
                            await System.Threading.Tasks.Task.Delay(5000);
                            if (IsAutoStopMediaPlayer)
                                axWindowsMediaPlayer1.Ctlcontrols.play();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales an image to fit within NewWidth × MaxHeight and keeps its aspect ratio, using
        /// integer arithmetic. For example, 1000×600 into 500×200 first gives 500×300. That exceeds
        /// 200, so the result becomes 333×200. A 300×200 image with OnlyResizeIfWider keeps width
        /// 300 and height 200.
        /// </summary>
        public Image ResizeImage(Image FullsizeImage, int NewWidth, int MaxHeight, bool OnlyResizeIfWider)
        {
            // Two half turns leave the picture unchanged. Rotating makes GDI+ drop any embedded
            // thumbnail, so GetThumbnailImage scales the full image instead of a small preview.
            FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            if (OnlyResizeIfWider)
            {
                if (FullsizeImage.Width <= NewWidth)
                {
                    NewWidth = FullsizeImage.Width;
                }
            }

            // Height follows from the chosen width, keeping the aspect ratio. If it exceeds
            // MaxHeight, height is capped and the width is recomputed from it.
            int NewHeight = FullsizeImage.Height * NewWidth / FullsizeImage.Width;
            if (NewHeight > MaxHeight)
            {
                NewWidth = FullsizeImage.Width * MaxHeight / FullsizeImage.Height;
                NewHeight = MaxHeight;
            }

            System.Drawing.Image NewImage = FullsizeImage.GetThumbnailImage(NewWidth, NewHeight, null, IntPtr.Zero);

            // Clear handle to original file so that we can overwrite it if necessary
            FullsizeImage.Dispose();

            // The input image has already been disposed here, so callers must not use it after
            // this call. The callers in this file pass a freshly decoded or cloned bitmap.
            return NewImage;


        }

        private void btnPlayLesson_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the player by a substring test on FileName. Names containing .mp3, .mp4, .avi or
        /// .wmv go to the embedded media player under the standard's ID. Anything else is played
        /// synchronously with SoundPlayer. The test matches anywhere in the name, so "a.mp3.wav"
        /// goes to the media player.
        /// </summary>
        private void PlayLesson(int StdID)
        {
            if (StdID > 0)
            {
                Standard std = stds.GetStandard(StdID);
                if (std != null)
                {
                    if (std.Audio != null)
                    {
                        if (std.FileName.Contains(".mp3") || std.FileName.Contains(".mp4") || std.FileName.Contains(".avi") || std.FileName.Contains(".wmv"))
                        {
                            MemoryStream strm = new MemoryStream(std.Audio);
                            PlayMp3(std.ID, strm);
                        }
                        else
                        {
                            MemoryStream strm = new MemoryStream(std.Audio);
                            System.Media.SoundPlayer player = new System.Media.SoundPlayer(strm);
                            player.PlaySync();
                        }
                    }

                }
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Applies the new pen width, shows the number, and repaints the preview picture.
            SetPenWidth(trackBar1.Value);
            lblPenWidth.Text = trackBar1.Value.ToString();
            picPenWidth.Invalidate();
        }

        /// <summary>
        /// Each PlayLessonAudio call overwrites StandardID from its own combo when that combo has a
        /// value. The last combo with a selection therefore wins. For example, with cmbStandard =
        /// 4, cmbLessonTab1 = 7 and cmbLessonTab2 empty, StandardID ends as 7. Lesson images and
        /// slides load after that, and CourseID is parsed last.
        /// </summary>
        private void frmEvaluate_Shown(object sender, EventArgs e)
        {
            PlayLessonAudio();
            PlayLessonAudioT1();
            PlayLessonAudioT2();
            LoadLessonImageTab1();
            LoadLessonImageTab2();
            LoadPPT();
            if (cmbCourseTab1.SelectedValue != null)
            {
                int.TryParse(cmbCourseTab1.SelectedValue.ToString(), out CourseID);
                Course c = cs.GetCourse(CourseID);
            }
        }

        /// <summary>
        /// Plays nothing. It only sets StandardID from cmbStandard and hides btnPlayLesson when
        /// that standard has an empty FileName.
        /// </summary>
        private void PlayLessonAudio()
        {
            if (cmbStandard.SelectedValue != null)
            {
                int.TryParse(cmbStandard.SelectedValue.ToString(), out StandardID);
            }
            if (StandardID > 0)
            {
                Standard std = stds.GetStandard(StandardID);
                if (std.FileName != "")
                {
                    return;
                }
                btnPlayLesson.Visible = false;
            }
        }

        /// <summary>
        /// Same as PlayLessonAudio, but reads cmbLessonTab1 and also hides btnPlayMediaT1.
        /// </summary>
        private void PlayLessonAudioT1()
        {
            if (cmbLessonTab1.SelectedValue != null)
            {
                int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out StandardID);
            }
            if (StandardID > 0)
            {
                Standard std = stds.GetStandard(StandardID);
                if (std.FileName != "")
                {
                    return;
                }
                btnPlayLesson.Visible = false;
                btnPlayMediaT1.Visible = false;
            }
        }

        /// <summary>
        /// Same as PlayLessonAudio, but reads cmbLessonTab2 and also hides btnPlayMediaT2.
        /// </summary>
        private void PlayLessonAudioT2()
        {
            if (cmbLessonTab2.SelectedValue != null)
            {
                int.TryParse(cmbLessonTab2.SelectedValue.ToString(), out StandardID);
            }
            if (StandardID > 0)
            {
                Standard std = stds.GetStandard(StandardID);
                if (std.FileName != "")
                {
                    return;
                }
                btnPlayLesson.Visible = false;
                btnPlayMediaT2.Visible = false;
            }
        }

        private void axWindowsMediaPlayer1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The flag is cleared before the player closes. Any PlayStateChange handler still in its
        /// 5-second wait then finds it false and does not restart playback.
        /// </summary>
        private void frmEvaluate_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsAutoStopMediaPlayer = false;
            axWindowsMediaPlayer1.currentPlaylist.clear();
            axWindowsMediaPlayer1.close();
        }

        private void chkShowGuide_CheckedChanged(object sender, EventArgs e)
        {
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                ShowGuideLine(sym);
            }
        }
        /// <summary>
        /// Loads the zone lines and their colours onto the right-hand drawArea for each image
        /// source the symbol has. When both flags are set, both loads run, the font image last.
        /// </summary>
        private void SetZoneRight(Symbol s)
        {
            if (s.IsCreatedImage)
            {
                Utils.SetZonesFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.NewImage);
                Utils.SetZonesColorFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.NewImage);
            }
            if (s.IsCreatedImageFromFont)
            {
                Utils.SetZonesFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
                Utils.SetZonesColorFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
            }
        }
        /// <summary>
        /// The left-hand drawArea1 always uses the Windows font image zones, whatever flags the
        /// symbol has.
        /// </summary>
        private void SetZoneLeft(Symbol s)
        {
            Utils.SetZonesFromDB(s, drawArea1, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
            Utils.SetZonesColorFromDB(s, drawArea1, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
        }

        private void chkZone_CheckedChanged(object sender, EventArgs e)
        {
            // sym may be null here, and ShowZones does nothing in that case.
            Symbol sym = ss.GetSymbol(_SymbolID);
            ShowZones(sym);
        }

        /// <summary>
        /// With chkZone on, zones are loaded for each image source the symbol has; with it off,
        /// they are cleared. The created-image branch repaints only when clearing. The font branch
        /// repaints in both cases.
        /// </summary>
        private void ShowZones(Symbol s)
        {
            if (s != null)
            {
                if (s.IsCreatedImage)
                {
                    if (chkZone.Checked)
                    {
                        SetZoneRight(s);
                    }
                    else
                    {
                        drawArea.ClearZoneLine();
                        drawArea.Invalidate();
                    }
                }
                if (s.IsCreatedImageFromFont)
                {
                    if (chkZone.Checked)
                    {
                        SetZoneRight(s);
                    }
                    else
                    {
                        drawArea.ClearZoneLine();
                    }
                    drawArea.Invalidate();
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// F2 toggles whether txtResults is enabled.
        /// </summary>
        private void frmEvaluate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                if (txtResults.Enabled)
                {
                    txtResults.Enabled = false;
                }
                else
                {
                    txtResults.Enabled = true;
                }
            }
        }

        private void frmEvaluate_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F2 in the symbol combo toggles txtResults between read-only and editable. The form-level
        /// F2 toggles Enabled instead.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F2)
            {
                if (txtResults.ReadOnly)
                {
                    txtResults.ReadOnly = false;
                }
                else
                {
                    txtResults.ReadOnly = true;
                }
            }


        }

        /// <summary>
        /// A symbol value of "-1" stores the chosen file as the lesson's image. Any other value
        /// stores it on the selected symbol. In both cases, the lesson image views are refreshed
        /// afterwards.
        /// </summary>
        private void btnSetImage_Click(object sender, EventArgs e)
        {
            if (cmbSymbolTab1.SelectedValue != null)
            {
                openFileDialog1.Filter = "Image Files (*.png, *.jpg, *.bmp)|*.png;*.jpg;*.bmp";
                openFileDialog1.FileName = "";
                DialogResult dr = openFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    int std_id = 0;
                    // cmbLessonTab1 is read for both branches, but only the lesson branch uses
                    // std_id.
                    int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out std_id);
                    if (!cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                    {
                        if (cmbSymbolTab1.SelectedIndex > -1)
                        {
                            int sym_id = 0;
                            int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out sym_id);
                            Symbol sym = ss.GetSymbol(sym_id);
                            if (sym != null)
                            {
                                sym.LessonImage = File.ReadAllBytes(openFileDialog1.FileName);
                                ss.UpdateSymbol(sym);
                                LoadLessonImageTab1();
                                LoadLessonImageTab2();
                                MessageBox.Show("Image updated successfully", "Image Update");

                            }
                        }
                        else
                        {
                            MessageBox.Show("In order to uplaod image by symbol level,please select a symbol first", "Image Update");
                            return;
                        }
                    }
                    else
                    {
                       
                        // The set and delete image buttons are enabled again only when the current
                        // course is active as teacher.
                        Standard std = stds.GetStandard(std_id);
                        Course c = cs.GetCourse(CourseID);
                        btnSetImage.Enabled = false;
                        if (c != null)
                        {
                            if (c.IsActiveAsTeacher)
                            {
                                btnSetImage.Enabled = true;
                            }
                        }
                        if (std != null)
                        {
                            std.LessonImage = File.ReadAllBytes(openFileDialog1.FileName);
                            stds.UpdateStandard(std);
                            // The lesson tab picture is shown from the file itself. The symbol
                            // branch reloads from stored data instead.
                            picImageTab1.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);
                            btnDeleteImage.Enabled = false;
                            if (c != null)
                            {
                                if (c.IsActiveAsTeacher)
                                {
                                    btnDeleteImage.Enabled = true;
                                }
                            }
                            LoadLessonImageTab2();

                            MessageBox.Show("Image updated successfully", "Image Update");
                        }


                    }
                }
            }
        }

        /// <summary>
        /// A symbol value of "-1" stores the deck for the selected lesson as Lesson content. Any
        /// other value stores it for the symbol as Symbol content, with the symbol ID kept in
        /// StandardID. Either way, the owner's existing slides are deleted first, so a new upload
        /// replaces the old deck rather than adding to it.
        /// </summary>
        private void btnUploadPPT_Click(object sender, EventArgs e)
        {
            if (cmbSymbolTab1.SelectedValue != null)
            {
                openFileDialog1.Filter = "PPT Files (*.ppt, *.ppt, *.pptx)|*.ppt;*.ppt;*.pptx";
                openFileDialog1.FileName = "";
                DialogResult dr = openFileDialog1.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    if (cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                    {
                        int std_id = 0;
                        int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out std_id);
                        Standard std = stds.GetStandard(std_id);
                        if (std != null)
                        {
                            Cursor = Cursors.WaitCursor;
                            foreach (StandardPPT p in spps.GetAllStandardPPT(std_id, StandardPPT.ContentType.Lesson))
                            {
                                spps.DeleteStandardPPT(p.ID);
                            }
                            // The instance is created from a class ID and cast to the PowerPoint
                            // Application interface. Presentations.Open gets ReadOnly true,
                            // Untitled false and WithWindow false, so the deck opens read-only and
                            // without a window.
                            Microsoft.Office.Interop.PowerPoint.Application oPowerPoint = (Microsoft.Office.Interop.PowerPoint.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("91493441-5A91-11CF-8700-00AA0060263B")));
                            Microsoft.Office.Interop.PowerPoint.Presentation oPres = oPowerPoint.Presentations.Open(openFileDialog1.FileName, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse);


                            //Make folder and Save
                            string fileName1 = "";
                            string fileName = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                            // Plain concatenation, so FileName1 must already end in a path
                            // separator for the export folder to sit inside it.
                            fileName1 = FileName1 + fileName;
                            // Saving as JPG makes PowerPoint write a folder named after the deck,
                            // with one image per slide, under FileName1. The folder may hold an
                            // earlier export of a deck of that name: only files written from now
                            // on are this deck's slides.
                            DateTime exported = DateTime.Now;
                            oPres.SaveAs(fileName1, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsJPG, Microsoft.Office.Core.MsoTriState.msoFalse);
                            oPres.Close();
                            oPowerPoint.Quit();

                            DirectoryInfo dirInfo = new DirectoryInfo(fileName1);

                            // Ordering by creation time keeps the slides in the order the files
                            // were written, not in file-name order.
                            FileInfo[] ifile = dirInfo.GetFiles().Where(p => p.LastWriteTime >= exported).OrderBy(p => p.CreationTime).ToArray();
                            int i = 1;
                            foreach (FileInfo file in ifile)
                            {
                                // Each exported slide becomes one StandardPPT record, holding the
                                // image bytes and owned by the lesson ID with type Lesson.
                                StandardPPT o = new StandardPPT();
                                o.StandardID = std_id;
                                o.ImagePPT = File.ReadAllBytes(file.FullName);
                                o.Type = StandardPPT.ContentType.Lesson;
                                spps.InsertStandardPPT(o);
                                i++;
                            }

                            LoadPPT();
                            Cursor = Cursors.Default;
                            MessageBox.Show("PPT uploaded successfully", "PPT upload");
                            return;
                        }
                    }
                    else
                    {
                        // Symbol branch. It follows the same delete, export and insert steps,
                        // keyed by sym_id with type Symbol.
                        int sym_id = 0;
                        int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out sym_id);
                        Symbol sym = ss.GetSymbol(sym_id);
                        if (sym != null)
                        {
                            Cursor = Cursors.WaitCursor;
                            foreach (StandardPPT p in spps.GetAllStandardPPT(sym_id, StandardPPT.ContentType.Symbol))
                            {
                                spps.DeleteStandardPPT(p.ID);
                            }
                            Microsoft.Office.Interop.PowerPoint.Application oPowerPoint = (Microsoft.Office.Interop.PowerPoint.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("91493441-5A91-11CF-8700-00AA0060263B")));
                            Microsoft.Office.Interop.PowerPoint.Presentation oPres = oPowerPoint.Presentations.Open(openFileDialog1.FileName, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse);

                            //Make folder and Save
                            string fileName1 = "";
                            string fileName = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                            fileName1 = FileName1 + fileName;
                            // Like the lesson branch, only files written after this moment count
                            // as slides of this deck.
                            DateTime exported = DateTime.Now;
                            oPres.SaveAs(fileName1, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsJPG, Microsoft.Office.Core.MsoTriState.msoFalse);
                            oPres.Close();
                            oPowerPoint.Quit();

                            DirectoryInfo dirInfo = new DirectoryInfo(fileName1);

                            FileInfo[] ifile = dirInfo.GetFiles().Where(p => p.LastWriteTime >= exported).OrderBy(p => p.CreationTime).ToArray();
                            int i = 1;
                            foreach (FileInfo file in ifile)
                            {
                                StandardPPT o = new StandardPPT();
                                o.StandardID = sym_id;
                                o.ImagePPT = File.ReadAllBytes(file.FullName);
                                o.Type = StandardPPT.ContentType.Symbol;
                                spps.InsertStandardPPT(o);
                                i++;
                            }

                            LoadPPT();
                            Cursor = Cursors.Default;
                            MessageBox.Show("PPT uploaded successfully", "PPT upload");
                        }

                    }
                }
            }
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            // Only the practice tab's pen width changes. The preview is repainted to match.
            SetPenWidthTab2(trackBar2.Value);
            picPenWidthP.Invalidate();
        }

        /// <summary>
        /// Ignores changes made while the combo is unfocused. When IsTab2SymbolChanged is false,
        /// exactly one change is swallowed and the flag is re-armed. This happens when the user
        /// declines to clear the writing: the flag is lowered and the old value restored, so that
        /// revert does not prompt again. CustomizeTabAsSymbol and SetAlternativeNumberSampleTab2
        /// run whether the switch went ahead or was reverted.
        /// </summary>
        private void cmbSymbolTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.Focused == false)
            {
                return;
            }
            if (IsTab2SymbolChanged == false)
            {
                IsTab2SymbolChanged = true;
                return;
            }

            // A switch only needs confirmation when some practice area already has writing.
            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue?", "Clear writing.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SetTab2SymbolCombo();
                }
                else
                {
                    IsTab2SymbolChanged = false;
                    // Restores the previous symbol. The handler fires again and is absorbed by the
                    // flag check above.
                    cmbSymbolTab2.SelectedValue = _SymbolID;
                }
            }
            else
            {
                SetTab2SymbolCombo();
            }

            CustomizeTabAsSymbol(cb);
            SetAlternativeNumberSampleTab2();
        }

        /// <summary>
        /// Order matters here. The new ID is parsed first, then the old writing, media and zone
        /// lines are cleared before the pages are rebuilt for the new symbol. _SymbolIdPrv is
        /// updated only after the rebuild.
        /// </summary>
        private void SetTab2SymbolCombo()
        {
            IsTab2SymbolChanged = true;
            int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolID);
            ClearPrecDrawAreaWriting();
            ClearMediaPlayer();
            ClearDrawAreaZoneGuideLines();
            SetTab2SymbolChange();
            int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolIdPrv);
          
        }

        /// <summary>
        /// Scans the 9×6 grid of practice areas and returns true at the first one holding any
        /// graphic. It returns false only after all 54 are checked.
        /// </summary>
        private bool CheckIsWritingExists()
        {
            bool result = false;
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    if (drawAreaList[i, j].GraphicsList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the zone lines and background on all 54 practice areas and repaints each.
        /// </summary>
        private void ClearDrawAreaZoneGuideLines()
        {
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    drawAreaList[i, j].ClearZoneLine();
                    drawAreaList[i, j].ClearBackground();
                    drawAreaList[i, j].Invalidate();
                }
            }
        }

        /// <summary>
        /// Empties the practice panel and marks all 9 pages as not loaded, so each page is treated
        /// as not yet loaded. Navigation is reset to the first page: Next on, Previous off.
        /// </summary>
        private void SetTab2SymbolChange()
        {
            Cursor = Cursors.WaitCursor;
            pnPractice.Controls.Clear();

            for (int i = 0; i < 9; i++)
            {
                PracDrawingPageLoadStat[i] = false;
            }
            LoadDrawAreaDataTab2();
            LoadLessonImageTab2();

            btnParcNex.Enabled = true;
            btnPatcPrev.Enabled = false;

            Cursor = Cursors.Default;
        }
    }
}
