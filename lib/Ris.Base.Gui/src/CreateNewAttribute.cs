using System;

namespace jalmeDor.Ris.Base.Gui
{
    /// <summary>
    /// Marks a view's Presenter property: the presenter it takes is a new one, made for that view
    /// (the RIS views make it themselves when they are built: Presenter = new ...Presenter()).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class CreateNewAttribute : Attribute
    {
    }
}
