/*
 * Client component for RENBELIXKeypad objects that opens them with the edit executor. It registers
 * the base executors and then drops the view, delete, popup, property-set, current-tab, group,
 * export and log-search ones. When exactly one keypad is selected, its state icon follows the
 * keypad's MonitorState, falling back to a fixed normal icon. The edit UI is a new
 * KeypadClientComponentEditControl, and no view UI is supplied.
 */
using System.Windows.Forms;
using System.Drawing;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Common.Core;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Summary description for KeypadClientComponentClientComponent.
    /// </summary>
    [ClientComponent(typeof(CalmeLio.Common.RENBELIX.Objects.RENBELIXKeypad), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "KeypadIcon")]
    public sealed class KeypadClientComponentClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Client component constructor
        /// </summary>
        public KeypadClientComponentClientComponent()
            : base()
        {
        }

        /// <summary>
        /// Removes unwanted executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // Base registration comes first so the removals below apply to the executors it added.
            base.RegisterExecutors ();
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            // These three are removed by type full name rather than by a literal string. Only the
            // keypad removes them; the zone component keeps them.
            this.Executors.Remove(typeof(ExportSelectionExecutor).FullName);
            this.Executors.Remove(typeof(FindInAuditLogExecutor).FullName);
            this.Executors.Remove(typeof(FindInJournalLogExecutor).FullName);
        }

        /// <summary>
        /// StateImage
        /// </summary>
        /// <param name="stateEnumValue">state enum value number as an int</param>
        /// <param name="defaults">indicates of the default image should always be returned</param>
        /// <returns>Image</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            // With defaults true, the passed value and the selection are ignored and the normal
            // icon is returned.
            if (defaults == false)
            {
                // Only a single selected keypad overrides the caller's value. With zero or several
                // objects, the passed stateEnumValue goes to the base.
                if (DataObjects.Count == 1)
                {
                    // A selected object that is not a keypad leaves stateEnumValue unchanged.
                    CalmeLio.Common.RENBELIX.Objects.RENBELIXKeypad keypad = DataObjects[0] as CalmeLio.Common.RENBELIX.Objects.RENBELIXKeypad;
                    if (keypad != null)
                        stateEnumValue = (int)keypad.MonitorState;
                }

                // A non-null image from the base wins. For example, with one keypad selected and a
                // base icon for its MonitorState, that icon is shown.
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                    return image;
            }

            // Reached when defaults is true or the base found no image, so every state without a
            // base icon shows KeypadNormal.
            if (image == null || defaults == true)
                return Resources.KeypadNormal;

            return null;
        }

        /// <summary>
        /// Propery that returns the edit object details control.
        /// </summary>
        [ClientComponentEditUIAttribute()]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read builds a new edit control rather than handing back a shared instance.
                return new KeypadClientComponentEditControl();
            }
        }

        /// <summary>
        /// Propery that returns the view object details control.
        /// </summary>
        [ClientComponentViewUIAttribute()]
        public Control ClientComponentViewUI
        {
            get
            {
                // Null means no view control is supplied for keypads.
                return null;
            }
        }
    }
}
