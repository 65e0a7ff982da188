#define DEBUG

using System;
using System.Collections;
using System.Diagnostics;

namespace FormDesigner.Internal.Undo
{
    /// <summary>
    /// This operation represents more than one operation
    /// which should be undone in the same step.
    /// </summary>
    public class UndoQueue : IUndoableOperation
    {
        ArrayList undolist = new ArrayList();
    
        /// <summary>
        /// Creates a new instance of UndoQueue and pops numops entries from stack
        /// </summary>
        public UndoQueue(UndoStack stack, int numops)
        {
            if (stack == null) {
                throw new System.ArgumentNullException("stack");
            }
            Debug.Assert(numops > 0, "ICSharpCode.SharpDevelop.Internal.Undo.UndoQueue : numops should be > 0");
            // Takes at most numops entries; if the stack holds fewer, the queue keeps only those
            // and no error is raised.
            for (int i = 0; i < numops; ++i) {
                if (stack._UndoStack.Count > 0) {
                    undolist.Add(stack._UndoStack.Pop());
                }
            }
        }
        /// <summary>
        /// Undoes all operations.
        /// </summary>
        public void Undo()
        {
            // Index 0 was the top of the stack, so operations are undone newest first.
            for(int i = 0 ;i < undolist.Count ;i++)
                ((IUndoableOperation)undolist[i]).Undo();
        }
        /// <summary>
        /// Redoes all undone operations
        /// </summary>
        public void Redo()
        {
            // Redo walks the list backwards so the oldest operation is redone first.
            for(int i = undolist.Count - 1;i >= 0;i--)
                ((IUndoableOperation)undolist[i]).Redo();
        }
    }
}
