/*
 * Empty class whose only member is a constructor that does nothing.
 */
namespace BelveVan
{
    using System.Runtime.CompilerServices;

    class PDFPassword
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PDFPassword()
        {
        }
    }
}
