/*
 * A form type that declares an event of a parameterless, void-returning delegate type.
 */
namespace BelveVan
{
    using System.Windows.Forms;

    public class Progessform : Form
    {
        public delegate void showform();

        public event showform showprogressform;
    }
}
