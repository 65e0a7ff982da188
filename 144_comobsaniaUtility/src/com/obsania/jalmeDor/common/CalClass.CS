using System.Windows.Forms;

namespace com.obsania.jalmeDor.common
{
	public interface CalClass
	{
		object CalValue();
	}
}
