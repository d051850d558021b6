/*
 * Lets the user drill down from a participant to one of their classes, then to a book in that
 * class, then to a single page, and renders that page of the book's PDF into a bitmap for the
 * caller. Each grid's image column acts as a select button. A click there reads the row's
 * first-column key and rebinds the next grid to the matching service query, so the grids are used
 * left to right. The group and sort combos rebind the participant grid. Picking a page renders it,
 * stores the bitmap and file name in fields and closes the form, so a caller reads OutBitMap and
 * ImageFileName after the dialog ends; they keep their prior values if the form closes any other
 * way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BririDor.XMPPLogic;
using Cyotek.GhostScript.PdfConversion;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BririDor.CMS
{
    public partial class frmConductClasses : Form
    {
        /// <summary>
        /// Relative name of the .bmp file written by SaveAsImage; it stays empty until a page has
        /// been picked.
        /// </summary>
        public string ImageFileName
        {
            get { return _ImageFileName; }
        }

        /// <summary>
        /// Contacts counted as online; rows whose display name matches one of them are highlighted.
        /// With the parameterless constructor this list stays empty, so no row is highlighted.
        /// </summary>
        private List<Contact> _BindableSkypeList = new List<Contact>();
        private string _ImageFileName = "";

        public Bitmap OutBitMap
        {
            get { return _resultBitmap; }
            set { _resultBitmap = value; }
        }

        private Bitmap _resultBitmap;

        public frmConductClasses()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds every participant at once, before any group is chosen.
        /// </summary>
        public frmConductClasses(List<Contact> BindableSkypeList)
        {
            InitializeComponent();
            _BindableSkypeList = BindableSkypeList;
            BindActiveSessionList();
        }

        /// <summary>
        /// Filling the group combo can raise its SelectedIndexChanged, which rebinds the
        /// participant grid to the members of the first group.
        /// </summary>
        private void frmConductClasses_Load(object sender, EventArgs e)
        {
            SetCombo();
        }

        private void BindActiveSessionList()
        {
            gridViewActiveSession.AutoGenerateColumns = false;
            BindingSource bdsource = new BindingSource();
            ParticipantServices ServiceObject=new ParticipantServices();

            bdsource.DataSource = ServiceObject.GetAllParticipant();
            gridViewActiveSession.DataSource = bdsource;
            bdsource.ResetBindings(false);
        }

        private void gridViewActiveSession_CellContentClick(object sender,DataGridViewCellEventArgs e)
        {
            int iIndex = e.ColumnIndex;

            // Index 2 is the image Select column. ColumnIndex follows the order of the Columns
            // collection, so dragging columns in this grid does not change it.
            if (iIndex != 2) return;
            if (e.RowIndex < 0) return;
            if (gridViewActiveSession.Rows[e.RowIndex].Cells[0].Value != null)
            {
                // Cell 0 holds the display name, and that name is also the key used to look up the
                // participant.
                string Name = gridViewActiveSession.Rows[e.RowIndex].Cells[0].Value.ToString();
                Participant objParticipant=new ParticipantServices().GetParticipant(Name);
                if(objParticipant !=null)
                {
                    gridViewClasses.AutoGenerateColumns = false;
                    BindingSource bdsource = new BindingSource();
                    bdsource.DataSource =
                        new ClassParticipantServices().GetAllClassParticipant(objParticipant.ID);
                    gridViewClasses.DataSource = bdsource;
                    bdsource.ResetBindings(false);
                }
            }
        }

        private void gridViewClasses_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int iIndex = e.ColumnIndex;
            if (iIndex != 3) return;
            if (e.RowIndex < 0) return;
            // Cell 0 is the hidden ClassID column and column 3 is Select; the ID must parse as an
            // int.
            string ClassID = gridViewClasses.Rows[e.RowIndex].Cells[0].Value.ToString();
            gridClassBooks.AutoGenerateColumns = false;
            BindingSource bdsource = new BindingSource();
            bdsource.DataSource =
                new ClassBookServices().GetAllClassBook(int.Parse(ClassID));
            gridClassBooks.DataSource = bdsource;
            bdsource.ResetBindings(false);
        }

        private void gridClassBooks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int iIndex = e.ColumnIndex;
            if (iIndex != 2) return;
            if (e.RowIndex < 0) return;
            // Cell 0 is the hidden class-book ID column.
            string ClassBookID = gridClassBooks.Rows[e.RowIndex].Cells[0].Value.ToString();
            gridPages.AutoGenerateColumns = false;
            BindingSource bdsource = new BindingSource();
            bdsource.DataSource =
                new ClassBookPageServices().GetAllClassBookPage(int.Parse(ClassBookID));
            gridPages.DataSource = bdsource;
            bdsource.ResetBindings(false);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridPages_CellContentClick(object sender,DataGridViewCellEventArgs e)
        {
            int iIndex = e.ColumnIndex;
            if (iIndex != 2) return;
            if (e.RowIndex < 0) return;

            if(gridPages.Rows[e.RowIndex].Cells[0].Value!=null)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The hidden ID is resolved in three lookups. The page gives the page number and
                // its class book, the class book gives the book ID, and that gives the eBook whose
                // file is rendered. A null at any step leaves the form open with nothing rendered.
                int ClassBookPageID = int.Parse(gridPages.Rows[e.RowIndex].Cells[0].Value.ToString());
                int PageNumber = 0;
                ClassBookPage objClassBookPage=new ClassBookPageServices().GetClassBookPage(ClassBookPageID);
                if(objClassBookPage !=null)
                {
                    PageNumber = objClassBookPage.PageID;
                    ClassBook objClassBook=new ClassBookServices().GetClassBook(objClassBookPage.ClassBookID);
                    if(objClassBook !=null)
                    {
                        eBook objeBook=new eBookServices().GeteBook(objClassBook.BookID);
                        if(objeBook !=null)
                        {
                            SaveAsImage(PageNumber, objeBook);

                            // Closing here hands the rendered page back to the caller through
                            // OutBitMap and ImageFileName.
                            this.Close();
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetCombo()
        {
            // SelectedValue is later parsed as an int group ID, so the value member must be the
            // numeric ID.
            cmbGroup.DataSource = new GroupServices().GetAllGroupBind();
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.ValueMember = "ID";
        }

        /// <summary>
        /// Renders the page twice with the same settings: once into memory as _resultBitmap and
        /// once as a 24-bit BMP file. The file is named from the book name and page number, so book
        /// "Algebra" page 5 gives "Algebra5.bmp", relative to the working directory.
        /// </summary>
        private void SaveAsImage(int PageNo, eBook eb)
        {
            Pdf2ImageSettings settings = new Pdf2ImageSettings();
            settings.AntiAliasMode = Cyotek.GhostScript.AntiAliasMode.x4;
            // Renders at 300 dpi with 4x anti-aliasing; the media box sets the page bounds.
            settings.Dpi = 300;
            settings.GridFitMode = Cyotek.GhostScript.GridFitMode.DoGrayScaling;
            settings.ImageFormat = Cyotek.GhostScript.ImageFormat.Bmp24bpp;
            settings.TrimMode = Cyotek.GhostScript.PdfTrimMode.Media;

            Pdf2Image img = new Pdf2Image(eb.File, settings);
            _resultBitmap = img.GetImage(PageNo);
            _ImageFileName = eb.eBookName.ToString() + PageNo.ToString() + ".bmp";
            img.ConvertPdfPageToImage(_ImageFileName, PageNo);
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbGroup.SelectedValue !=null)
            {
                try
                {
                    // Any exception, such as a SelectedValue that is not an int, is caught, and
                    // the grid keeps its previous rows.
                    BindingSource bdsource = new BindingSource();
                    bdsource.DataSource =
                        new ParticipantServices().GetAllParticipantByGroup(
                            int.Parse(cmbGroup.SelectedValue.ToString()));
                    gridViewActiveSession.AutoGenerateColumns = false;
                    gridViewActiveSession.DataSource = bdsource;
                    bdsource.ResetBindings(false);
                }
                catch(Exception ex)
                {

                }
            }
        }

        private void cmbSortBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank entry and passes an empty sort field; 1 sorts by DisplayName
            // and 2 by RealName. Nothing is rebound until a group is selected.
            int iIndex=cmbSortBy.SelectedIndex;
            if(iIndex>=0 && cmbGroup.SelectedValue != null)
            {
                string SortField = "";
                if(iIndex==1)
                {
                    SortField = "DisplayName";
                }
                if (iIndex == 2)
                {
                    SortField = "RealName";
                }

                BindingSource bdsource = new BindingSource();
                bdsource.DataSource =
                    new ParticipantServices().GetAllParticipantByGroup(
                        int.Parse(cmbGroup.SelectedValue.ToString()),SortField);
                gridViewActiveSession.AutoGenerateColumns = false;
                gridViewActiveSession.DataSource = bdsource;
                bdsource.ResetBindings(false);
            }
        }

        /// <summary>
        /// True when a contact whose Name equals the given display name is in the online list; the
        /// == comparison is ordinal and case-sensitive.
        /// </summary>
        private bool IsContactOnline(string contact)
        {
            bool IsExists = false;
            Contact objContact = _BindableSkypeList.Find(c => c.Name == contact);
            if (objContact != null)
            {
                IsExists = true;
            }
            else
            {
                IsExists = false;
            }
            return IsExists;
        }

        private void gridViewActiveSession_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e)
        {
            // Only the Contact Name column is checked. Matching rows get a CadetBlue background,
            // and other rows keep the default style.
            if (gridViewActiveSession.Columns[e.ColumnIndex].Name == "Name1")
            {
                if (IsContactOnline(gridViewActiveSession.Rows[e.RowIndex].Cells[0].Value.ToString()))
                {
                    gridViewActiveSession.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.CadetBlue;
                }
            }
        }
    }
}
