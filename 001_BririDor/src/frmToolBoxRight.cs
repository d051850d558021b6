/*
 * A tool window with a contact list, a chat box and a page list, whose buttons and page-list
 * selection are passed straight to the owning MainForm's handlers with the original sender and
 * arguments. The only logic of its own is refilling the contact list from the main form's chat
 * roster.
 */
using System;
using System.Windows.Forms;
using agsXMPP;
using JabberChatModule;

namespace BririDor
{
    partial class frmToolBoxRight : Form
    {
        MainForm mainForm;

        /// <summary>
        /// _mainForm must not be null, because every handler below calls through it.
        /// </summary>
        public frmToolBoxRight(MainForm _mainForm)
        {
            InitializeComponent();
            mainForm = _mainForm;
        }

        private void buttonAddSkypeUser_Click(object sender, EventArgs e)
        {
            mainForm.buttonAddSkypeUser_Click(sender, e);
        }

        private void buttonSendMessage_Click(object sender, EventArgs e)
        {
            mainForm.buttonSendMessage_Click(sender, e);
        }

        private void buttonAddLayer_Click(object sender, EventArgs e)
        {
            mainForm.buttonAddLayer_Click(sender, e);
        }

        private void buttonDeletePage_Click(object sender, EventArgs e)
        {
            mainForm.buttonDeletePage_Click(sender, e);
        }
        private void imageLBLayes_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainForm.imageLBLayes_SelectedIndexChanged(sender, e);
        }
        // The chat's contacts that are online.
        public void LoadSkypeContactList()
        {
            // Clearing first makes each call rebuild the list instead of adding contacts already
            // shown.
            imageListBox1.Items.Clear();
            foreach (XMPPContact contact in mainForm.ChatRoster())
                if (contact.IsOnline)
                    imageListBox1.Items.Add(new GListBoxItem(contact.Handle));
        }
    }
}
