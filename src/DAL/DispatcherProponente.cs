/*
 * Writes and reads back a proponent record through stored procedures and maps the results onto the
 * Cliente model. Inclusion inserts the main record, takes the new id from the last parameter slot,
 * then inserts each phone under that id. Lookup by code fetches the main row, fetches phones only
 * when that row exists, and maps both into one Cliente. The ConverterTipoTelefone and
 * ConverterTipoOperadora names turn enums into numbers when writing phones and numbers back into
 * enums when reading them.
 */
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherProponente : DispatcherBaseJD
    {

        private const string PROC_PROPONENTE_INCLUIR = "JD_SP_PROPONENTE_INCLUIR";
        private const string PROC_PROPONENTE_TELEFONE_INCLUIR = "JD_SP_PROPONENTE_TELEFONEINCLUIR";
        private const string PROC_PROPONENTE_TELEFONE_EXCLUIR = "JD_SP_PROPONENTE_TELEFONEEXCLUIR";
        private const string PROC_PROPONENTE_TELEFONE_CONSULTAR_CODIGO = "JD_SP_PROPONENTE_TELEFONECONSULTA_CODIGO";
        private const string PROC_PROPONENTE_CONSULTAR_CODIGO = "JD_SP_PROPONENTECONSULTA_CODIGO";

        public int IncluirProponente(Cliente pCli)
        {
            // Starts at 0 and goes last in the parameter array, so the procedure's output id must
            // stay the final parameter for the read after the call to find it.
            int idProponente = 0;
            object[] parms = null;

            parms = new object[] {  pCli.CodigoCliente,
                    pCli.DadosCliente.NomeCliente,
                    pCli.DadosCliente.CPF,
                    pCli.DadosCliente.DataNascimento,
                    pCli.DadosCliente.DadosEmpresa.NumeroBeneficio,
                    pCli.DadosCliente.Email,
                    pCli.DadosCliente.DadosCadastro.UsuarioInclusao,
                    idProponente};
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPONENTE_INCLUIR, ref parms);

            // Reads the generated id from the final array slot after ExecutarRequisicao has been
            // given the array by ref.
            idProponente = Convert.ToInt32(parms[parms.Length - 1]);

            // A null phone list skips the phone inserts; the proponent is still created and its id
            // returned.
            if (pCli.DadosCliente.Telefones != null)
            {
                foreach (Telefone f in pCli.DadosCliente.Telefones)
                {
                    // Each phone gets its own array of id, type, DDD, number and operator, built
                    // afresh, so values the previous call left in the array are not carried over.
                    parms = new object[] {  idProponente,
                            ConverterTipoTelefone(f.TipoTelefone),
                            f.DDD,f.NumeroTelefone,
                            ConverterTipoOperadora(f.Operadora)};
                    AcessoTabelasJD.ExecutarRequisicao(PROC_PROPONENTE_TELEFONE_INCLUIR, ref parms);
                }
            }

            return idProponente;
        }

        public Cliente ConsultarProponente_Codigo(int pCodigoProponente)
        {
            Cliente cli = null;
            object[] parms = null;

            parms = new object[] { pCodigoProponente };
            DataSet dsCli = AcessoTabelasJD.ObterRegistros(PROC_PROPONENTE_CONSULTAR_CODIGO, ref parms);

            // With no matching row the method returns null and never runs the phone query; only
            // the first row is mapped when several come back.
            if (dsCli.Tables[0].Rows.Count > 0)
            {
                parms = new object[] { pCodigoProponente };
                DataSet dsFone = AcessoTabelasJD.ObterRegistros(PROC_PROPONENTE_TELEFONE_CONSULTAR_CODIGO, ref parms);

                cli = PreencherDataSetProponente(dsCli.Tables[0].Rows[0], dsFone);

            }

            return cli;

        }

        private Cliente PreencherDataSetProponente(DataRow pDrCli, DataSet pDsFone)
        {

            Cliente cli = new Cliente();

            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so these columns must be
            // non-null, while Convert.ToString turns DBNull into an empty string.
            cli.CodigoProponente = Convert.ToInt32(pDrCli["PCCODPROP"]);
            cli.CodigoCliente = Convert.ToInt32(pDrCli["PCCODCLI"]);
            cli.DadosCliente.NomeCliente = Convert.ToString(pDrCli["PCNOMECLI"]);
            // Person type is not read from the row; every loaded proponent is set to Fisica.
            cli.DadosCliente.TipoPessoa = TipoPessoa.Fisica;
            cli.DadosCliente.CPF = Convert.ToString(pDrCli["PCCPF"]);
            cli.DadosCliente.DataNascimento = Convert.ToDateTime(pDrCli["PCDTNASC"]);
            cli.DadosCliente.DadosEmpresa.NumeroBeneficio = Convert.ToString(pDrCli["PCNRBENEF"]);
            cli.DadosCliente.Email = Convert.ToString(pDrCli["PCEMAIL"]);
            cli.DadosCliente.DadosCadastro.DataDeCadastro = Convert.ToDateTime(pDrCli["PCDTCAD"]);
            cli.DadosCliente.DadosCadastro.UsuarioInclusao = Convert.ToString(pDrCli["PCUSUCAD"]);

            // A null or table-less phone result leaves the phone list as the Cliente constructor
            // created it.
            if (pDsFone != null && pDsFone.Tables.Count > 0)
            {
                if (pDsFone.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drFone in pDsFone.Tables[0].Rows)
                    {
                        Telefone fone = new Telefone();
                        fone.TipoTelefone = ConverterTipoTelefone(Convert.ToInt32(drFone["PTTPTEL"]));
                        fone.DDD = Convert.ToString(drFone["PTDDD"]);
                        fone.NumeroTelefone = Convert.ToString(drFone["PTFONE"]);
                        fone.Operadora = ConverterTipoOperadora(Convert.ToInt32(drFone["PTOPERADORA"]));
                        cli.DadosCliente.Telefones.Add(fone);
                    }
                }
            }

            return cli;
        }
    }
}
