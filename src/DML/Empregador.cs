/*
 * Holds an employer's registration data for payroll-linked lending and computes the first
 * installment due date from a base date. DataPrimeiroVencimentoCalculada reads three integer
 * settings, DiaCorte, DiaVencimento and FaixaDeCarencia, which must be set before any call.
 * DataPrimeiroVencimento runs it with today's local date. Empregadores is a serializable list of
 * these objects.
 */
using TELVOVIO.BPOBack;
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Empregador
    {
        #region Atributos privados do empregador
        private string _codigo;
        private string _nomeEmpregador;
        private double _percentualMargem;
        private double _valorMinimoParcela;
        private bool _ativo;
        private bool _possuiConsultaMargem;
        private bool _possuiReservaMargem;
        private DateTime _dataCadastro;
        #endregion Atributos privados do empregador

        #region Atributos publicos do empregador
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string NomeEmpregador
        {
            get { return _nomeEmpregador; }
            set { _nomeEmpregador = value; }
        }

        public string CNPJ { get; set; }

        public double PercentualMargem
        {
            get { return _percentualMargem; }
            set { _percentualMargem = value; }
        }

        public double ValorMinimoParcela
        {
            get { return _valorMinimoParcela; }
            set { _valorMinimoParcela = value; }
        }

        /// <summary>
        /// Concatenation turns a null code or name into an empty part, so the result always
        /// contains the separator.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeEmpregador; }
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        public bool PossuiConsultaMargem
        {
            get { return _possuiConsultaMargem; }
            set { _possuiConsultaMargem = value; }
        }

        public bool PossuiReservaMargem
        {
            get { return _possuiReservaMargem; }
            set { _possuiReservaMargem = value; }
        }

        public DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }

        public TiposConsig.LayoutConsignacao LayoutConsig { get; set; }

        public int DiaCorte { get; set; }
        public int DiaVencimento { get; set; }
        public int FaixaDeCarencia { get; set; }
        public DateTime DataPrimeiroVencimento
        {
            // Recomputed on every read from the current date, so two reads around midnight can
            // differ.
            get { return DataPrimeiroVencimentoCalculada(DateTime.Now.Date); }
        }
        /// <summary>
        /// Uses only the calendar date of pDataBase, ignoring its time and offset. It moves one
        /// month ahead when the day is past DiaCorte, adds FaixaDeCarencia months, then sets the
        /// day to DiaVencimento, or to the month's last day when that month is shorter.
        /// DiaVencimento below 1 makes the DateTime constructor throw. Example with DiaCorte 10,
        /// DiaVencimento 31, FaixaDeCarencia 0 and a base of March 15: 15 &gt; 10 gives April 15,
        /// 31 &gt; 15, April ends on the 30th, so April 30 is returned.
        /// </summary>
        public DateTime DataPrimeiroVencimentoCalculada(DateTimeOffset pDataBase)
        {
            var DiaDaCompra = pDataBase.Day;
            DateTime vencimento = pDataBase.Date;
            //Primeiro cálculo: Data desta compra mais faixa de carência em meses
            if (DiaDaCompra <= DiaCorte)
            { vencimento = pDataBase.Date; }
            else
            { vencimento = pDataBase.Date.AddMonths(1); }  //Próximo mês

            // AddMonths clamps to the target month's length, so a base day of 31 can land on a
            // smaller day here, which then feeds the DiaVencimento comparison below.
            vencimento = vencimento.AddMonths(FaixaDeCarencia);

            //Segundo cálculo: próximo vencimento informado, se for menor que o dia 
            //   de vencimento, então está OK
            if (DiaVencimento <= vencimento.Day)
            { vencimento = new DateTime(vencimento.Year, vencimento.Month, DiaVencimento); }
            else
            {
                //Terceiro cálculo: busca um dia igual... ex. o dia de vencimento é o dia 31
                //  mas o mês tem 30 dias, portanto, o dia de vencimento será o último dia 
                //  deste mês
                var m = new DateTime(vencimento.Year, vencimento.Month, 1).AddMonths(1);
                // Last day of the month: the first of the next month minus one day.
                var ValorTeste = m.AddDays(-1);

                if (DiaVencimento <= ValorTeste.Day)
                { vencimento = new DateTime(vencimento.Year, vencimento.Month, DiaVencimento); }
                else { vencimento = ValorTeste; }
            }
            // The result stays in the month reached after the carência step; only its day changes,
            // and it can be earlier than the computed day.
            return vencimento;
        }

        public int TamanhoMatricula { get; set; }
        public bool CompletarMatricula { get; set; }

        public string CodigoExterno { get; set; }

        public string CodigoConvenioRefin { get; set; }
        public int QuantidadeDeContratos { get; set; }
        public string CodigoBancoRetencao { get; set; }
        public int QtdeParcPagasRefinCompra { get; set; }
        public double PercParcPagasRefin { get; set; }
        public int? PrazoMaximo { get; set; }
        #endregion Atributos publicos do empregador
    }

    [Serializable()]
    public class Empregadores : List<Empregador>
    {
        public Empregadores() { }
        public Empregadores(List<Empregador> pList) : base(pList) { }
    }
}
