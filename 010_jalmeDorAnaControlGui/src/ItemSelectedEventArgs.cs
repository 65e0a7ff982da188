/*
 * Declares three delegates; only ItemSelectedEventHandler carries a sender and
 * clsItemDataEventArg, the others take nothing.
 */
using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Control.Gui
{
    public delegate void ItemCardSelectHandler();

    public delegate void ItemSelectedEventHandler(object sender, clsItemDataEventArg e);

    public delegate void ItemSelectHandler();
}
