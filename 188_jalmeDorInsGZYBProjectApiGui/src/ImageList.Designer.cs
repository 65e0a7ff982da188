namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class ImageList
    {
    }
}
