/*
 * Image tool that places a DrawImage on the canvas, fills it from a file the user picks, and
 * shares it with a remote peer. Mouse-down adds an empty DrawImage unless isDrawImageObjectAdded
 * is set. Mouse-move drags handle 5 of the active layer's first graphic. Mouse-up opens a file
 * dialog, loads the bitmap into that graphic and records a CommandAdd, and sends the image when
 * the board session is active. Sending either uploads the file by FTP and sends its name, or
 * pushes position, size and image through the wrapper, recompressing JPEG first. The two
 * HandleRemoteEvent overloads apply images received from the peer, and the flags
 * isDrawImageObjectAdded, isImageAddedForImageTool and IsImageRecevedFromRemotePc decide which
 * steps run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using BririDor.CMS;
using BririDor.FTP;

namespace BririDor
{
    internal class ToolImage : ToolObject
    {
        /// <summary>
        /// ID returned by AddNewObject1 on mouse-down. It is sent to the peer as text and later
        /// stored as RemoteID by the first HandleRemoteEvent overload.
        /// </summary>
        public int CurrentImageID = 0;

        public ToolImage()
        {
            Cursor = new Cursor(GetType(), "Rectangle.cur");
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // While the flag is set, further presses add nothing, so only one placeholder exists
            // per insertion.
            if (isDrawImageObjectAdded) return;

            Point m = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            // The placeholder has no bitmap yet. OnMouseUp fills TheImage after the user picks a
            // file.
            DrawImage newImage = new DrawImage(
             m.X, m.Y, drawArea.IsStrock, drawArea.LineColor, drawArea.LineWidth, drawArea.PenType);

            CurrentImageID = AddNewObject1(drawArea, newImage);

            // The new object's ID is announced to the peer right away, before any image is loaded.
            drawArea.ImageIDSendEventCall(CurrentImageID.ToString());
            isDrawImageObjectAdded = true;
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left)
            {
                Point m = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                int index = drawArea.TheLayers.ActiveLayerIndex;
                // The Count check guards against an empty layer. Index 0 is treated as the image
                // just added.
                if (drawArea.TheLayers[index].Graphics.Count > 0)
                {
                    drawArea.TheLayers[index].Graphics[0].MoveHandleTo(m, 5);
                    drawArea.Refresh();
                }
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Once an image has been placed for this tool, everything is skipped, including
            // base.OnMouseUp.
            if (isImageAddedForImageTool) return;
            int ActiveLayer = drawArea.TheLayers.ActiveLayerIndex;

            //if event received from remote pc, No need to pick a file
            if (!drawArea.IsImageRecevedFromRemotePc)
            {
                //The DrawImage object added on the drawing, now load the image from a file and
                //add to the Object
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select an Image to insert into map";
                ofd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Fireworks (*.png)|*.png|GIF (*.gif)|*.gif|Icon (*.ico)|*.ico|All files|*.*";
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The extension test is a case-sensitive substring match. ".jpg" selects Jpeg
                    // and ".png" selects Png. Every other extension, including ".gif" and ".ico",
                    // stays Bmp and takes the Bitmap branch.
                    string ExtName = Path.GetExtension(ofd.FileName);
                    ImageFormat type = ImageFormat.Bmp;
                    if (ExtName.Contains(".jpg")) type = ImageFormat.Jpeg;
                    if (ExtName.Contains(".png")) type = ImageFormat.Png;

                    // Jpeg and Png go to the CommunicationMgr overload that takes a format, which
                    // recompresses Jpeg before sending.
                    if (type == ImageFormat.Png || type == ImageFormat.Jpeg)
                    {
                        System.Drawing.Image img = Image.FromFile(ofd.FileName);
                        ((DrawImage)drawArea.TheLayers[ActiveLayer].Graphics[0]).TheImage = (Bitmap)img;
                        CommunicationMgr(drawArea, ofd, img, type);
                    }
                    else
                    {
                        Bitmap img;
                        try
                        {
                            // A file that cannot be loaded as a Bitmap ends the insertion. The
                            // dialog is disposed and base handling runs, with no history entry and
                            // nothing sent.
                            img = (Bitmap)Bitmap.FromFile(ofd.FileName);
                        }
                        catch (Exception)
                        {
                            ofd.Dispose();
                            base.OnMouseUp(drawArea, e);
                            return;
                        }
                        ((DrawImage)drawArea.TheLayers[ActiveLayer].Graphics[0]).TheImage = img;
                        CommunicationMgr(drawArea, ofd, img);
                    }

                    // If the last history command already refers to this ID, it is replaced rather
                    // than a second CommandAdd being pushed, so the history keeps one entry for
                    // this image.
                    int ImageID = drawArea.TheLayers[ActiveLayer].Graphics[0].ID;
                    if (drawArea.CheckLastCommandID(ImageID))
                    {
                        drawArea.UpdateCommandHistory(new CommandAdd(drawArea.TheLayers[ActiveLayer].Graphics[0]));
                    }
                    else
                    {
                        drawArea.AddCommandToHistory(new CommandAdd(drawArea.TheLayers[ActiveLayer].Graphics[0]));
                    }
                    // Set only after a file was picked. Cancelling the dialog leaves it clear, so
                    // the next mouse-up shows the dialog again.
                    isImageAddedForImageTool = true;
                }
                ofd.Dispose();
            }

            base.OnMouseUp(drawArea, e);
        }
        /// <summary>
        /// When Event from Remote PC arrived, Add the Object to local PC
        /// </summary>
        public void HandleRemoteEvent(DrawArea drawArea, int x, int y, int width, int height)
        {
            // Fills the existing first graphic of the active layer. A non-null FTPFileName is
            // loaded as a file path; otherwise CartoonImag is used with the given rectangle.
            // Outside the board session neither branch runs, but the history entry and flags are
            // still set.
            int activeLayer = drawArea.TheLayers.ActiveLayerIndex;

            if (drawArea.skypeManager.IsInTheBoard)
            {
                if (drawArea.FTPFileName != null)
                {
                    // FromFile gets FTPFileName exactly as stored, so a bare name resolves against
                    // the process's current directory.
                    Bitmap img = (Bitmap)Bitmap.FromFile(drawArea.FTPFileName);
                    ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).TheImage = img;
                    //The the remote imageid in DrawImage to sync Move & Resize of Object
                    ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).RemoteID = CurrentImageID;
                }
                else if (drawArea.CartoonImag != null)
                {
                    ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).SetRectangle(
                      x, y, width, height);
                    ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).TheImage = drawArea.CartoonImag;
                    //The the remote imageid in DrawImage to sync Move & Resize of Object
                    ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).RemoteID = CurrentImageID;
                }
            }
            drawArea.AddCommandToHistory(new CommandAdd(drawArea.TheLayers[activeLayer].Graphics[0]));
            // Clears the remote flag and marks the tool as done, so a later local mouse-up returns
            // early.
            drawArea.IsImageRecevedFromRemotePc = false;
            isImageAddedForImageTool = true;

            // A synthetic left-button event lets the base mouse-up logic finish as if the user had
            // released the button.
            base.OnMouseUp(drawArea, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
        }

        public void HandleRemoteEvent(DrawArea drawArea, int x, int y, int width, int height, int ObjetID, Bitmap img)
        {
            // Builds a new DrawImage with a fixed line width of 2, sizes it to the sender's
            // rectangle, attaches the bitmap and stores the sender's object ID as RemoteID.
            // Setting IsImageRecevedFromRemotePc to true makes OnMouseUp skip the file dialog.
            int activeLayer = drawArea.TheLayers.ActiveLayerIndex;

            DrawImage newImage = new DrawImage(x, y, drawArea.IsStrock, drawArea.LineColor, 2);
            // The following lines address Graphics[0], so the object just added is taken to be at
            // index 0.
            AddNewObject1(drawArea, newImage);

            ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).SetRectangle(x, y, width, height);
            ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).TheImage = img;
            ((DrawImage)drawArea.TheLayers[activeLayer].Graphics[0]).RemoteID = ObjetID;
            drawArea.AddCommandToHistory(new CommandAdd(drawArea.TheLayers[activeLayer].Graphics[0]));
            drawArea.IsImageRecevedFromRemotePc = true;
            // Invalidate queues a repaint rather than the immediate Refresh used elsewhere.
            drawArea.Invalidate();

        }

        private static void CommunicationMgr(DrawArea drawArea, OpenFileDialog ofd, System.Drawing.Image bmp, ImageFormat type)
        {
            string ImageFileName = Path.GetFileName(ofd.FileName);
            //send data to remote PC with skype File Transfer
            int al = drawArea.TheLayers.ActiveLayerIndex;

            // Nothing is sent outside the board session.
            if (drawArea.skypeManager.IsInTheBoard)
            {
                // FileTransferByFTP must equal the exact lowercase string "true". Anything else
                // takes the direct-transfer branch.
                if (drawArea.FileTransferByFTP.Equals("true"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // On the sender, only the file name without its directory is stored.
                    drawArea.FTPFileName = Path.GetFileName(ofd.FileName);
                    // The upload uses the server, user name and password from the stored transfer
                    // parameters. Only the file name is then sent to the peer, with the wait
                    // cursor shown during the upload.
                    ImageTransferParams imgTransferParamsFTP = new ImageTransferParamsServices().GetImageTransferParams(2);
                    new FTPManager().Upload(ofd.FileName, imgTransferParamsFTP.FTPServer, imgTransferParamsFTP.UserName, imgTransferParamsFTP.Password);
                    drawArea.skypeWrapper.SkypeSendFTPFileName(ImageFileName);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // CartoonImag keeps the image as loaded. Any JPEG recompression applies only
                    // to the copy that is sent.
                    drawArea.CartoonImag = (Bitmap)bmp;
                    Image imgToSend = drawArea.CartoonImag;
                    CompressImageAndSend(drawArea, type, ImageFileName, al, imgToSend);
                }
            }
        }

        /// <summary>
        /// For Jpeg, the image is re-encoded at quality 20 on the encoder's 0–100 scale into a file
        /// in the current directory and reloaded from there, so the smaller encoding is what gets
        /// transferred. Png is sent as loaded.
        /// </summary>
        private static void CompressImageAndSend(DrawArea drawArea, ImageFormat type, string ImageFileName, int al, System.Drawing.Image img)
        {
            if (type == ImageFormat.Jpeg)
            {
                System.Drawing.Imaging.Encoder qualityEncoder = System.Drawing.Imaging.Encoder.Quality;
                ImageCodecInfo encoderInfo = GetEncoder(ImageFormat.Jpeg);
                EncoderParameters encoderParams = new EncoderParameters(1);

                EncoderParameter qualityParam = new EncoderParameter(qualityEncoder, 20L);
                encoderParams.Param[0] = qualityParam;

                // The prefix joins the current time's components from year down to second, without
                // zero padding or separators, in front of the original file name.
                string strDateLine = DateTime.Now.Year.ToString() +
                      DateTime.Now.Month.ToString() +
                        DateTime.Now.Day.ToString() +
                        DateTime.Now.Hour.ToString() +
                        DateTime.Now.Minute.ToString() +
                        DateTime.Now.Second.ToString();

                img.Save(strDateLine + ImageFileName, encoderInfo, encoderParams);
                img = Image.FromFile(strDateLine + ImageFileName);
            }

            // Position is sent as "X;Y" and size as "W|H" before the image. For example, a 200x150
            // image at (30,40) sends "30;40" and then "200|150".
            drawArea.skypeWrapper.ObjectPoistion(((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.X.ToString() + ";" +
                                             ((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Y.ToString());
            drawArea.skypeWrapper.ObjectSize(((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Width.ToString() + "|" +
                                             ((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Height.ToString());

            drawArea.skypeWrapper.TransferImage(img, type);
        }

        /// <summary>
        /// Unlike the insert path, position here carries a third field, the object ID, as "X;Y;ID".
        /// Size stays "W|H", and the current bitmap is pushed last.
        /// </summary>
        public static void SyncImage(DrawArea drawArea, DrawImage img)
        {
            drawArea.skypeWrapper.ObjectPoistion(img.Rectangle.X.ToString() + ";" +
                                            img.Rectangle.Y.ToString() + ";" + img.ID.ToString());
            drawArea.skypeWrapper.ObjectSize(img.Rectangle.Width.ToString() + "|" +
                                             img.Rectangle.Height.ToString());
            drawArea.skypeWrapper.SyncImage(img.TheImage);
        }

        /// <summary>
        /// Bitmap overload used for formats other than Jpeg and Png. The FTP branch is the same,
        /// but the direct branch sends size before position and transfers the bitmap with no format
        /// argument and no recompression.
        /// </summary>
        private static void CommunicationMgr(DrawArea drawArea, OpenFileDialog ofd, Bitmap bmp)
        {
            string ImageFileName = Path.GetFileName(ofd.FileName);
            //send data to remote PC with skype File Transfer
            int al = drawArea.TheLayers.ActiveLayerIndex;

            if (drawArea.skypeManager.IsInTheBoard)
            {
                if (drawArea.FileTransferByFTP.Equals("true"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    drawArea.FTPFileName = Path.GetFileName(ofd.FileName);
                    ImageTransferParams imgTransferParamsFTP = new ImageTransferParamsServices().GetImageTransferParams(2);
                    new FTPManager().Upload(ofd.FileName, imgTransferParamsFTP.FTPServer, imgTransferParamsFTP.UserName, imgTransferParamsFTP.Password);
                    drawArea.skypeWrapper.SkypeSendFTPFileName(ImageFileName);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    drawArea.CartoonImag = bmp;
                    drawArea.skypeWrapper.ObjectSize(((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Width.ToString() + "|" +
                                                    ((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Height.ToString());
                    drawArea.skypeWrapper.ObjectPoistion(((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.X.ToString() + ";" +
                                                       ((DrawImage)drawArea.TheLayers[al].Graphics[0]).Rectangle.Y.ToString());
                    drawArea.skypeWrapper.TransferImage(bmp);
                }
            }
        }

        /// <summary>
        /// Searches the array from ImageCodecInfo.GetImageDecoders for the entry whose FormatID
        /// equals format.Guid, and returns null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }

            return null;
        }
    }
}
