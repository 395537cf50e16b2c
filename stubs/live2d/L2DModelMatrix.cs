// Stand-in for the Live2D framework's model matrix: places a model of a given size by its edges,
// centre and size. Coordinates run as on the model's canvas: x to the right, y downward.
namespace live2d.framework
{
    public class L2DModelMatrix
    {
        /// <summary>The 4x4 matrix the model is drawn with, column by column: scale at 0 and 5,
        /// position at 12 and 13.</summary>
        public readonly float[] tr = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        private readonly float width;
        private readonly float height;

        public L2DModelMatrix(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public void setPosition(float x, float y)
        {
            setX(x);
            setY(y);
        }

        public void setCenterPosition(float x, float y)
        {
            centerX(x);
            centerY(y);
        }

        public void top(float y)
        {
            setY(y);
        }

        public void bottom(float y)
        {
            setY(y - height * tr[5]);
        }

        public void left(float x)
        {
            setX(x);
        }

        public void right(float x)
        {
            setX(x - width * tr[0]);
        }

        public void centerX(float x)
        {
            setX(x - width * tr[0] / 2);
        }

        public void centerY(float y)
        {
            setY(y - height * tr[5] / 2);
        }

        public void setX(float x)
        {
            tr[12] = x;
        }

        public void setY(float y)
        {
            tr[13] = y;
        }

        /// <summary>Scales the model to that height, keeping its proportions.</summary>
        public void setHeight(float h)
        {
            tr[0] = tr[5] = h / height;
        }

        /// <summary>Scales the model to that width, keeping its proportions.</summary>
        public void setWidth(float w)
        {
            tr[0] = tr[5] = w / width;
        }
    }
}
