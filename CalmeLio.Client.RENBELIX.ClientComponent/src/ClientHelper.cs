using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Windows.Forms;
using CalmeLio.Client.RENBELIX.ClientComponent.Properties;
using CalmeLio.Common.RENBELIX.Objects;

namespace CalmeLio.Client.RENBELIX.ClientComponent
{
    /// <summary>
    /// Display texts of the partition and zone statuses shown in the editors' grids.
    /// </summary>
    public static class ClientHelper
    {
        /// <summary>
        /// The text of the resource RENBELIXPartitionStatus_<status>; the member name when there is none.
        /// </summary>
        public static string GetPartitionStatus(RENBELIXPartitionStatus status)
        {
            return Resources.ResourceManager.GetString("RENBELIXPartitionStatus_" + status, Resources.Culture) ?? status.ToString();
        }

        /// <summary>
        /// The text of the resource RENBELIXZoneStatus_<status>; the member name when there is none.
        /// </summary>
        public static string GetZoneStatus(RENBELIXZoneStatus status)
        {
            return Resources.ResourceManager.GetString("RENBELIXZoneStatus_" + status, Resources.Culture) ?? status.ToString();
        }
    }

    /// <summary>
    /// Checks of the values typed into the panel editor.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// True for a dotted IPv4 address of four numbers 0-255, e.g. 127.0.0.1.
        /// </summary>
        public static bool VerifyIPAddress(string address)
        {
            IPAddress parsed;
            return address != null && address.Split('.').Length == 4 && IPAddress.TryParse(address, out parsed)
                && parsed.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
        }
    }

    /// <summary>
    /// Shapes a control after a bitmap: the control's region becomes the bitmap's non-transparent
    /// pixels (the keypad and its buttons are drawn as images).
    /// </summary>
    public class BitmapRegion
    {
        /// <summary>
        /// Gives the control the bitmap as background and the region of the bitmap's opaque pixels.
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            if (control == null || bitmap == null)
                return;
            GraphicsPath path = new GraphicsPath();
            for (int y = 0; y < bitmap.Height; y++)
            {
                int start = -1;
                for (int x = 0; x <= bitmap.Width; x++)
                {
                    bool opaque = x < bitmap.Width && bitmap.GetPixel(x, y).A > 0;
                    if (opaque && start < 0)
                        start = x;
                    else if (!opaque && start >= 0)
                    {
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                        start = -1;
                    }
                }
            }
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;
            control.BackgroundImage = bitmap;
            // A fully transparent bitmap would leave nothing to click: keep the control whole then.
            if (path.PointCount > 0)
                control.Region = new Region(path);
        }
    }
}
