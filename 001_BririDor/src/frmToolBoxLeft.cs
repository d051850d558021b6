/*
 * A floating tool window for the drawing editor that owns no drawing logic itself. Each tool
 * button calls a command method on the MainForm given to the constructor, and each formatting
 * control (font, size, style, fill, stroke, line style, colors, shape) passes its event unchanged
 * to the MainForm handler of the same name. The formatting controls are public fields, so code
 * outside this form can read their values.
 */
using System;
using System.Windows.Forms;

namespace BririDor
{
    partial class frmToolBoxLeft : Form
    {
        /// <summary>
        /// Receives every forwarded command and event; assigned once in the constructor and never
        /// replaced.
        /// </summary>
        MainForm mainForm;        

        public frmToolBoxLeft(MainForm _mainForm)
        { 
            // Wires all event handlers to controls; mainForm is still null here, but no user event
            // can reach a handler before the constructor returns.
            InitializeComponent();
            mainForm = _mainForm;
        }
       

        private void buttonPointer_Click(object sender, EventArgs e)
        {
            // Tool buttons call a parameterless command on MainForm, which then owns the
            // current-tool state.
            mainForm.CommandPointer();
        }

        private void buttonPencil_Click(object sender, EventArgs e)
        {
            // The pencil button selects the polygon command, not a separate freehand command.
            mainForm.CommandPolygon();
        }

        private void buttonLinex_Click(object sender, EventArgs e)
        {
            mainForm.CommandLine();
        }

        private void buttonConnector_Click(object sender, EventArgs e)
        {
           mainForm.ConnectorLine();
        }

        private void buttonRectangle_Click(object sender, EventArgs e)
        {
            mainForm.CommandRectangle();
        }

        private void buttonEllipse_Click(object sender, EventArgs e)
        {
            mainForm.CommandEllipse();
        }

        private void buttonImage_Click(object sender, EventArgs e)
        {
            mainForm.CommandImage();
        }

        private void buttonText_Click(object sender, EventArgs e)
        {
            mainForm.CommanText();
        }

        private void buttonBezier_Click(object sender, EventArgs e)
        {
            mainForm.CommandBezier();
        }

        private void buttonShape_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This feature is currently under construction", "BririDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonFormula_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This feature is currently under construction", "BririDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonAddSkypeUser_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This feature is currently under construction", "BririDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwarding the original sender means the MainForm handler receives this window's
            // control, not one of its own.
            mainForm.fontComboBox_SelectedIndexChanged(sender, e);
        }

        private void trackBarFontSize_Scroll(object sender, EventArgs e)
        {
            // The sender is trackBarFontSize, whose designer range is 8 to 60.
            mainForm.trackBarFontSize_Scroll(sender, e);
        }

        private void boldButton_Click(object sender, EventArgs e)
        {
            mainForm.boldButton_Click(sender, e);
        }

        private void italicButton_Click(object sender, EventArgs e)
        {
            mainForm.italicButton_Click(sender, e);
        }

        private void underlineButton_Click(object sender, EventArgs e)
        {
            mainForm.underlineButton_Click(sender, e);
        }

        private void cbxFill_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so the MainForm handler must
            // read the box's current state.
            mainForm.cbxFill_CheckedChanged(sender, e);
        }

        private void cbxStrock_CheckedChanged(object sender, EventArgs e)
        {
            mainForm.cbxStrock_CheckedChanged(sender, e);
        }

        private void imagedCBLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainForm.imagedCBLines_SelectedIndexChanged(sender, e);
        }

        private void ddlCBLineColor_Click(object sender, EventArgs e)
        {
            // The color boxes forward Click, not SelectedIndexChanged, so the handler runs on
            // every click even if the color stays the same.
            mainForm.ddlCBLineColor_Click(sender, e);
        }

        private void ddlCBFillColor_Click(object sender, EventArgs e)
        {
            mainForm.ddlCBFillColor_Click(sender, e);
        }

        private void fontColorComboBox_Click(object sender, EventArgs e)
        {
            mainForm.fontColorComboBox_Click(sender, e);
        }

        private void trackBarLine_Scroll(object sender, EventArgs e)
        {
            // The sender is trackBarLine, whose designer range is 1 to 15.
            mainForm.trackBarLine_Scroll(sender, e);
        }         

        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainForm.shapeComboBox_SelectedIndexChanged(sender, e);
        }        

        
    }
}
