/*
 * Collects a floor number and a door side, then sends them to the server as a manual action for
 * the DEC object given to the constructor. On load it selects the first door entry and disables
 * the door choice when the DDS object with id 1 reports ICD version "1". On OK, index 0 maps to
 * Front and 1 to Rear, and the values go to the client interface engine's Notify. A result
 * carrying an exception shows an error and keeps the dialog open; otherwise a success message is
 * shown and the dialog closes.
 */
using System;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using CalmeLio.Common.PelnoLix.Objects;
using CalmeLio.Client.PelnoLix.ClientComponent.Properties;

namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// 用于输入到达楼层的窗口
    /// </summary>
    public partial class FloorNumberForm : Form
    {
        public FloorNumberForm()
        {
            InitializeComponent();
        }

        private TelmerioDEC _dec;

        /// <summary>
        /// 重载构函造数
        /// </summary>
        /// <param name="dec">DEC对象</param>
        public FloorNumberForm(TelmerioDEC dec)
        {
            InitializeComponent();
            _dec = dec;
        }

        private void FloorNumberForm_Load(object sender, EventArgs e)
        {
            this.comboBoxElevatorDoorType.SelectedIndex = 0;
            TelmerioDDS dds = ClientServerConnection.Instance.FindObject(typeof(TelmerioDDS), 1) as TelmerioDDS;
            if((null!=dds)&&(dds.ICDVersion.Trim()=="1"))
            {
                this.comboBoxElevatorDoorType.Enabled=false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The designer limits the value to -127..127, so this conversion cannot overflow.
            int floorNumber = Convert.ToInt32(this.numericUpDownFloorNumber.Value);

            // Front stays in effect for any index other than 1, including -1 when nothing is
            // selected.
            TelmerioDoorType doorType = TelmerioDoorType.Front;
            if(0 == this.comboBoxElevatorDoorType.SelectedIndex)
            {
                doorType = TelmerioDoorType.Front;
            }
            else if (1 == this.comboBoxElevatorDoorType.SelectedIndex)
            {
                doorType = TelmerioDoorType.Rear;
            }

            DECManualActionEventArgs manualActionArgs = new DECManualActionEventArgs(typeof(TelmerioDEC),floorNumber,doorType);

            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName,
                                                                               "Notify",
                                                                               new object[] { _dec, manualActionArgs, true });
            // A null result is treated as success.
            if (null != result && null != result.Exception)
            {
                MessageBox.Show(this.ParentForm, Resources.MessageOperateFailed, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                MessageBox.Show(this.ParentForm, Resources.MessageOperateSuccessfully, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.Close();
        }
    }
}
