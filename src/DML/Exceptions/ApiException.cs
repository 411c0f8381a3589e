/*
 * Declares exception types that differ only by their type, so callers can catch each case on its
 * own. Every constructor builds its message with string.Format from a template and its arguments.
 */
using System;

namespace TELVOVIO.BPOConsig.DML.Exceptions
{
    public class ApiException : Exception
    {
        /// <summary>
        /// Because the message always goes through string.Format, a literal brace in mensagem must
        /// be doubled and every placeholder index needs an argument, otherwise construction throws
        /// FormatException. The same holds for every exception below.
        /// </summary>
        public ApiException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class JsonDifferentThanExpected : Exception
    {
        public JsonDifferentThanExpected(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class MsgErroException : Exception
    {
        public MsgErroException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class MsgWarningException : Exception
    {
        public MsgWarningException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class AlertaSimulacaoException : Exception
    {
        public AlertaSimulacaoException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class ErroSimulacaoException : Exception
    {
        public ErroSimulacaoException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }
    public class ErroContratoException : Exception
    {
        public ErroContratoException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }

    public class ErroAutorizacaoFGTSException : Exception
    {
        public ErroAutorizacaoFGTSException(string mensagem, params object[] args) : base(string.Format(mensagem, args)) { }
    }
}
