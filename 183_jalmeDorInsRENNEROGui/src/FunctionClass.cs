/*
 * Pairs a display name with a Type, which is held in Content.
 */
using System;

namespace jalmeDor.Ins.RENNERO.Gui
{
    public class FunctionClass
    {
        public Type Content { get; set; }

        public string Name { get; set; }
    }
}
