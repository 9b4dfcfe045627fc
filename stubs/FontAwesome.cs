// Stand-in for FontAwesome.Sharp: IconButton draws its arrow as text instead of the icon font.
using System.Windows.Forms;

namespace FontAwesome.Sharp
{
    public enum IconChar
    {
        None,
        AngleDoubleRight,
        AngleDoubleLeft
    }

    public class IconButton : Button
    {
        private IconChar iconChar;

        public IconChar IconChar
        {
            get { return iconChar; }
            set
            {
                iconChar = value;
                Text = value == IconChar.AngleDoubleRight ? "»" : value == IconChar.AngleDoubleLeft ? "«" : "";
            }
        }
    }
}
