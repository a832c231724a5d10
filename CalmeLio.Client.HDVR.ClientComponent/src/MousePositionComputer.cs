using System;
using CalmeLio.Common.HDVR;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    /// <summary>
    /// Maps a pointer position on the video to the compass zone of a 3 x 3 grid, for mouse PTZ.
    /// </summary>
    public static class MousePositionComputer
    {
        /// <summary>
        /// directionShare is the part of each axis given to the two outer bands together; the
        /// middle band takes the rest, so 0.75 leaves the middle 25% of the width and height as
        /// the centre zone. A point outside the area is unKnown.
        /// </summary>
        public static MP ComputePosition(int x, int y, int width, int height, double directionShare)
        {
            if (width <= 0 || height <= 0 || x < 0 || y < 0 || x >= width || y >= height)
                return MP.unKnown;

            int column = Band(x, width, directionShare);
            int row = Band(y, height, directionShare);

            // MP runs row by row from NorthWest (1) to SouthEast (9).
            return (MP)(row * 3 + column + 1);
        }

        private static int Band(int position, int length, double directionShare)
        {
            double outer = length * directionShare / 2;
            if (position < outer)
                return 0;
            if (position >= length - outer)
                return 2;
            return 1;
        }
    }
}
