// Stand-in for the host framework: the host edit form's "Save and New" for the edit pages that ask for
// it (ClientComponentFormBehavior.ShowSaveAndNew; the video camera page does). Like OK, but Saving is
// told SaveOption.SaveAndNew and, once stored, the form stays open on a new object of the same class
// under the same parent. Written from the callers only.
using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework
{
    public partial class ClientComponentForm
    {
        private Button saveAndNewButton;

        /// <summary>Adds the Save and New button left of OK (once).</summary>
        public void ShowSaveAndNewButton()
        {
            if (saveAndNewButton != null)
                return;
            saveAndNewButton = new Button { Name = "saveAndNewButton", Text = "Save and New", Size = new Size(110, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            saveAndNewButton.Location = new Point(okButton.Left - 120, okButton.Top);
            saveAndNewButton.Click += (s, e) => SaveAndNew();
            Controls.Add(saveAndNewButton);
        }

        /// <summary>Stores the object (Saving with SaveAndNew, store, Saved), then edits a new object of
        /// the same class under the same parent; returns true when the object was stored.</summary>
        public bool SaveAndNew()
        {
            errorLabel.Text = "";
            DataObject.Name = nameTextBox.Text;
            DataObject.Enabled = enabledCheckBox.Checked;
            var events = EditControl as IClientComponentControlEvents;
            var args = new SaveObjectEventArgs(SaveOption.SaveAndNew);
            if (events != null)
                events.Saving(this, args);
            if (args.CancelArgs.Cancel)
            {
                errorLabel.Text = "Not saved: see the marked fields.";
                return false;
            }
            ServerResult result = ClientServerConnection.Instance.PersistObject(DataObject);
            if (result != null && result.Exception != null)
            {
                errorLabel.Text = result.Exception.Message;
                return false;
            }
            if (events != null)
                events.Saved(this, args);

            var next = (DataServiceObject)ClientServerConnection.Instance.CreateObject(DataObject.GetType());
            var parent = DataObject as IHardwareObject;
            var child = next as IHardwareObject;
            if (parent != null && child != null)
                child.ParentObjectID = parent.ParentObjectID;
            DataObject = next;
            var builder = EditControl as IClientComponentControlBuilder;
            if (builder != null)
                builder.DataObject = next;
            nameTextBox.Text = "";
            Text = "New " + next.ClassType.Name;
            return true;
        }
    }
}
