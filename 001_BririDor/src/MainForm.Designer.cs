namespace BririDor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem("&File");
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem("&New", null, this.newMenuItem_Click);
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Open...", null, this.openMenuItem_Click);
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Save", null, this.saveMenuItem_Click);
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem("E&xit", null, this.exitMenuItem_Click);
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem("&Edit");
            this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Undo", null, this.undoMenuItem_Click);
            this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Redo", null, this.redoMenuItem_Click);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Delete", null, this.deleteMenuItem_Click);
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem("Select &All", null, this.selectAllMenuItem_Click);
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem("&View");
            this.zoomInMenuItem = new System.Windows.Forms.ToolStripMenuItem("Zoom &In", null, this.zoomInMenuItem_Click);
            this.zoomOutMenuItem = new System.Windows.Forms.ToolStripMenuItem("Zoom &Out", null, this.zoomOutMenuItem_Click);
            this.zoomResetMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Actual Size", null, this.zoomResetMenuItem_Click);
            this.panMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Pan", null, this.panMenuItem_Click);
            this.rotateMenuItem = new System.Windows.Forms.ToolStripMenuItem("&Rotate", null, this.rotateMenuItem_Click);
            this.formsMenu = new System.Windows.Forms.ToolStripMenuItem("F&orms");
            this.ctxtMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.drawArea = new BririDor.DrawArea();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.viewMenu,
            this.formsMenu});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exitMenuItem});
            this.newMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.openMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.saveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMenuItem,
            this.redoMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.deleteMenuItem,
            this.selectAllMenuItem});
            this.undoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
            this.redoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInMenuItem,
            this.zoomOutMenuItem,
            this.zoomResetMenuItem,
            this.panMenuItem,
            this.rotateMenuItem});
            // 
            // ctxtMenu
            // 
            this.ctxtMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripMenuItem("Undo", null, this.undoMenuItem_Click),
            new System.Windows.Forms.ToolStripMenuItem("Redo", null, this.redoMenuItem_Click),
            new System.Windows.Forms.ToolStripSeparator(),
            new System.Windows.Forms.ToolStripMenuItem("Delete", null, this.deleteMenuItem_Click),
            new System.Windows.Forms.ToolStripMenuItem("Select All", null, this.selectAllMenuItem_Click),
            new System.Windows.Forms.ToolStripMenuItem("Bring to Front", null, this.bringToFrontMenuItem_Click),
            new System.Windows.Forms.ToolStripMenuItem("Send to Back", null, this.sendToBackMenuItem_Click)});
            this.ctxtMenu.Name = "ctxtMenu";
            // 
            // drawArea
            // 
            this.drawArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawArea.Name = "drawArea";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.drawArea);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BririDor";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem zoomInMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomResetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem panMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formsMenu;
        public System.Windows.Forms.ContextMenuStrip ctxtMenu;
        internal DrawArea drawArea;
    }
}
