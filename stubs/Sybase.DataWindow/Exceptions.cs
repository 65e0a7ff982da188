// Stand-in for the exceptions of the Sybase DataWindow .NET library (Sybase.DataWindow.dll) that the
// code catches. This stand-in throws InvalidRowNumberException, InvalidColumnException and
// InvalidExpressionException; the others belong to the DataWindow engine and server, which are not here.
using System;

namespace Sybase.DataWindow
{
    public class InvalidRowNumberException : Exception
    {
        public InvalidRowNumberException(int p_intRow)
            : base("Invalid row number: " + p_intRow)
        {
        }
    }

    public class InvalidColumnException : Exception
    {
        public InvalidColumnException(string p_strColumn)
            : base("Invalid column: " + p_strColumn)
        {
        }
    }

    public class InvalidExpressionException : Exception
    {
        public InvalidExpressionException(string p_strExpression, Exception p_objInner)
            : base("Invalid expression: " + p_strExpression, p_objInner)
        {
        }
    }

    public class DbErrorException : Exception
    {
        public DbErrorException(string p_strSqlErrorText, string p_strSqlSyntax)
            : base(p_strSqlErrorText)
        {
            SqlErrorText = p_strSqlErrorText;
            SqlSyntax = p_strSqlSyntax;
        }

        public string SqlErrorText { get; private set; }

        public string SqlSyntax { get; private set; }
    }

    public class ChildNotFoundException : Exception
    {
        public ChildNotFoundException(string p_strMessage) : base(p_strMessage) { }
    }

    public class DataWindowServerLoadFailedException : Exception
    {
        public DataWindowServerLoadFailedException(string p_strMessage) : base(p_strMessage) { }
    }

    public class MethodFailureException : Exception
    {
        public MethodFailureException(string p_strMessage) : base(p_strMessage) { }
    }

    public class TransactionException : Exception
    {
        public TransactionException(string p_strMessage) : base(p_strMessage) { }
    }
}
