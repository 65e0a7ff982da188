/*
 * Declares a four-argument callback type whose fourth argument is passed by reference, so the
 * handler can replace it.
 */
#region using ...
#endregion

internal delegate void RefArgumentHandler<T1, T2, T3, T4>(T1 t1, T2 t2, T3 t3, ref T4 t4);
