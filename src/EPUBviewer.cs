/*
 * Declares an empty class whose only constructor does nothing.
 */
using System.Windows.Forms;

namespace BelveVan
{
	class EPUBviewer
	{


		public EPUBviewer()
		{


		}
	}
	}
