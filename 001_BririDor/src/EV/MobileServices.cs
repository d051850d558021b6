/*
 * Exposes course, lesson, symbol and zone line data from several service objects as compact
 * results for a mobile client. List methods join "id,name" pairs with "|" into one string. The
 * image methods either decode a stored byte array into a Bitmap, or draw a symbol's font data to a
 * JPEG file and load it back. No state is kept between calls beyond the service instances created
 * with the object, so the methods can be called in any order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace BririDor.EV
{
    public class MobileServices
    {
        private CourseServices cs = new CourseServices();
        private StandardServices sds = new StandardServices();
        private SymbolServices ss = new SymbolServices();
        private ZoneLineServices zs = new ZoneLineServices();
        private StandardPPTServices spps = new StandardPPTServices();
        private WindowsFont.WinFontManager wfm = new WindowsFont.WinFontManager();

        public MobileServices()
        { }

        /// <summary>
        /// Entries are joined with "|", and the separator is added only from the second entry on.
        /// For example, courses 3 "Math" and 7 "Art" give "3,Math|7,Art", and no courses give an
        /// empty string.
        /// </summary>
        public string GetCourseList()
        {
            string Info = "";
            Course[] crs = cs.GetAllCourseToWorkAll();

            foreach (Course C in crs)
            { 
                if (Info.Length == 0)
                {
                    Info = C.ID + "," + C.CourseName;
                }
                else
                {
                    Info = Info + "|" + C.ID + "," + C.CourseName;
                }
            }
            return Info;
        }

        public string GetLessonList(int courseId)
        {
            string Info = "";
            // Lessons come from the standards of the given course and use the same
            // "id,name|id,name" format as GetCourseList.
            Standard[] Standards = sds.GetAllStandard1(courseId);
            foreach (Standard S in Standards)
            {
                if (Info.Length == 0)
                {
                    Info = S.ID + "," + S.StandardName;
                }
                else
                {
                    Info = Info + "|" + S.ID + "," + S.StandardName;
                }
            }
            return Info;
        }

        public string GetSymbolList(int standardId)
        {
            string Info = "";
            Symbol[] Symbols = ss.GetAllSymbol(standardId);
            foreach (Symbol S in Symbols)
            {
                if (Info.Length == 0)
                {
                    Info = S.SymbolID.ToString() + "," + S.SymbolName;
                }
                else
                {
                    Info = Info + "|" + S.SymbolID.ToString() + "," + S.SymbolName;
                }
            }
            return Info;
        }

        public System.Drawing.Bitmap GetStandardLessonImage(int standardId)
        {
            Standard std = sds.GetStandard(standardId);
            // Returns null when the standard is missing or has no stored image. The stream is not
            // disposed here because GDI+ needs it to stay open for as long as the Bitmap is in
            // use.
            if (std != null && std.LessonImage != null)
            {
                System.IO.MemoryStream memory = new System.IO.MemoryStream(std.LessonImage);
                System.Drawing.Bitmap bmp = (Bitmap)Bitmap.FromStream(memory);
                return bmp;
            }
            else return null;
        }

        public System.Drawing.Bitmap GetSymbolLessonImage(int SymbolId)
        {
            Symbol syb = ss.GetSymbol(SymbolId);
            if (syb != null && syb.LessonImage != null)
            {
                System.IO.MemoryStream memory = new System.IO.MemoryStream(syb.LessonImage);
                System.Drawing.Bitmap bmp = (Bitmap)Bitmap.FromStream(memory);
                return bmp;
            }
            else return null;
        }

        public string GetZonelines(int SymbolId)
        {
            string tmpline = "";
            // Only the symbol's horizontal zone lines are included. Each line is written as
            // "start;end", and the lines are joined with "|".
            ZoneLine[] ZoneLines = zs.GetAllZoneLine(SymbolId, ZoneLine.LineDirection.Horizontal);
            foreach (ZoneLine Z in ZoneLines)
            {
                if (tmpline.Length > 0)
                {
                    tmpline = tmpline + "|" + Z.StartPoint.ToString() + ";" + Z.EndPoint.ToString();
                }
                else
                {
                    tmpline = Z.StartPoint.ToString() + ";" + Z.EndPoint.ToString();
                }
            }
            return tmpline;
        }

        public StandardPPT[] GetPPTList(int LessonId)
        {
 
            // Fetches only the PPT entries that are stored with the lesson content type.
            StandardPPT[] returnPPT = spps.GetAllStandardPPT(LessonId, StandardPPT.ContentType.Lesson);
            
            return returnPPT;
        }

        public System.Drawing.Bitmap GetSymbolGuideLine(int SymbolId)
        {
            Symbol syb = ss.GetSymbol(SymbolId);

            if (syb != null)
            {
                string[] Datas = syb.WindowsFontData.Split('|');

                // The font data must split into exactly two non-empty parts, otherwise the method
                // returns null. Note that the second part is passed to CreateImage first.
                if (Datas.Length == 2 && Datas[0] != "" && Datas[1] != "")
                {
                    // The file name is the hour, minute, second and millisecond run together
                    // without separators. For example, 9:05:03.120 gives "953120", then
                    // "newbmp44.jpg" is appended.
                    string newfilename = DateTime.Now.Hour + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();

                    string mtdv_p = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BririDor\\BririDorBV\\";
                    string Pname = mtdv_p + newfilename + "newbmp44.jpg";

                    wfm.CreateImage(Datas[1], Datas[0], Pname, true, syb.FontSize);

                    // The image is read from the file that CreateImage has just written.
                    Bitmap bmp = (Bitmap)Bitmap.FromFile(Pname);
                    return bmp;
                }
            }
            return null;
        }
    }
}
