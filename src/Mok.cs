						

/*
 * Represents one placed piece, storing only whether it belongs to Black or White.
 */
namespace SamMok
{
    public class Mok
    {
        private Color color;
        public enum Color { Black, White };
        public void SetColor(Color color)
        {
            this.color = color;
        }

        public Color GetColor()
        {
            return this.color;
        }

    }
}
