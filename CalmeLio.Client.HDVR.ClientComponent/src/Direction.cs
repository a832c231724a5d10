/*
 * Lists eight compass directions, the four cardinal ones first and then the four diagonals.
 */
using System.Windows.Forms;
using CalmeLio.Client.HDVR.ClientComponent.Properties;
namespace CalmeLio.Client.HDVR.ClientComponent
{
    public enum Direction
    {
        E, S, W, N, NW, NE, SW, SE
    };
}
