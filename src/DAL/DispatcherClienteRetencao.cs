/*
 * Writes and reads retention client records through stored procedures called via AcessoTabelasJD.
 * An insert runs the client procedure first and reads the new sequence number back from the last
 * parameter slot. It then inserts the residential address keyed by the proposal number and that
 * sequence. A lookup fetches the client rows for a proposal and sequence, then queries each row's
 * address and attaches the first address row found. Two private helpers turn DataRows into
 * ClienteRetencao and Endereco objects, so column names must match what the procedures return.
 */
namespace TELVOVIO.BPOConsig.DAL
{
    using TELVOVIO.BPOConsig.DML;
    using System;
    using System.Data;

    internal class DispatcherClienteRetencao : DispatcherBaseJD
    {
        private const string PROC_CLIENTE_RETENCAO_INCLUIR = "JD_SP_CLIENTE_RETENCAO_INCLUIR";
        private const string PROC_CLIENTE_RETENCAO_ENDERECO_INCLUIR = "JD_SP_CLIENTE_RETENCAO_ENDERECO_INCLUIR";
        private const string PROC_CLIENTE_RETENCAO_CONSULTAR = "JD_SP_CLIENTE_RETENCAO_CONSULTAR";
        private const string PROC_CLIENTE_RETENCAO_ENDERECO_CONSULTAR = "JD_SP_CLIENTE_RETENCAO_ENDERECO_CONSULTAR";

        public int IncluirClienteRetencao(TELVOVIO.BPOConsig.DML.ClienteRetencao pCli)
        {
            int result = 0;
            // Values are positional, so their order must match the procedure's parameters. Sex and
            // marital status go through the TiposConsig converters, and the current time is sent
            // as the registration date. The trailing 0 fills the last slot, which holds the new
            // sequence number after the call.
            object[] parameters = new object[] { pCli.NumeroPropostaRetencao, pCli.CPF, pCli.NomeCliente, pCli.DataDeNascimento, pCli.NumeroMatricula, TiposConsig.ConverterSexo(pCli.Sexo), TiposConsig.ConverterEstadoCivil(pCli.EstadoCivil), pCli.NomePai, pCli.NomeMae, pCli.NomeRef1, pCli.DDDRef1, pCli.FoneRef1, pCli.NomeRef2, pCli.DDDRef2, pCli.FoneRef2, pCli.NomeConjuge, pCli.CPFConjuge, pCli.Email, pCli.DDDFIS, pCli.FoneFIS, pCli.DDDCOM, pCli.FoneCOM, pCli.DDDCEL, pCli.FoneCEL, pCli.CodigoUsuarioCadastro, DateTime.Now, 0 };
            AcessoTabelasJD.ExecutarRequisicao("JD_SP_CLIENTE_RETENCAO_INCLUIR", ref parameters);

            // The array is passed by ref, so the call can change the last slot. Convert.ToInt32 of
            // a null left there gives 0.
            int rsequencial = Convert.ToInt32(parameters[parameters.Length - 1]);

            // The proposal number and the returned sequence tie the address to the client row just
            // inserted. The address type is always residential, and EnderecoResidencial must be
            // set or this line throws.
            parameters = new object[] { pCli.NumeroPropostaRetencao, rsequencial, TiposConsig.ConverterTipoEndereco(TiposConsig.TipoEndereco.Residencial), pCli.EnderecoResidencial.CEP, pCli.EnderecoResidencial.Logradouro, pCli.EnderecoResidencial.Numero, pCli.EnderecoResidencial.Complemento, pCli.EnderecoResidencial.Bairro, pCli.EnderecoResidencial.Cidade, pCli.EnderecoResidencial.UF };
            AcessoTabelasJD.ExecutarRequisicao("JD_SP_CLIENTE_RETENCAO_ENDERECO_INCLUIR", ref parameters);
            
            return result;
        }

        public ClientesRetencao ConsultarClienteRetencao(int pNumeroPropostaRetencao, int pSequencial)
        {
            object[] parameter = new object[] { pNumeroPropostaRetencao, pSequencial };
            DataSet DSRetorno = AcessoTabelasJD.ObterRegistros("JD_SP_CLIENTE_RETENCAO_CONSULTAR", ref parameter);

            TELVOVIO.BPOConsig.DML.ClientesRetencao result = new TELVOVIO.BPOConsig.DML.ClientesRetencao();

            // A null DataSet or an empty first table returns an empty collection, not null.
            if (DSRetorno != null && DSRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in DSRetorno.Tables[0].Rows)
                {
                    result.Add(PreencherDataSetClienteRetencao(dr));
                    
                    // Each client row costs one extra procedure call, keyed by that row's own
                    // CRNRSEQ, so three rows mean four calls in all.
                    parameter = new object[] { pNumeroPropostaRetencao, Convert.ToInt32(dr["CRNRSEQ"]) };
                    DataSet DSEndereco = AcessoTabelasJD.ObterRegistros("JD_SP_CLIENTE_RETENCAO_ENDERECO_CONSULTAR", ref parameter);
                    
                    if (DSEndereco != null && DSEndereco.Tables[0].Rows.Count > 0)
                    {
                        // Only the first address row is used. It goes to the item just added at
                        // the end of the collection, which is the one built from the current row.
                        result[result.Count - 1].EnderecoResidencial = PreencherDataSetEnderecoClienteRetencao(DSEndereco.Tables[0].Rows[0]);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Convert.ToString turns a DBNull text column into an empty string. Convert.ToInt32 and
        /// Convert.ToDateTime throw on DBNull, so numeric and date columns must hold values. The
        /// birth date becomes a dd/MM/yyyy string, while the registration date stays a DateTime.
        /// </summary>
        private TELVOVIO.BPOConsig.DML.ClienteRetencao PreencherDataSetClienteRetencao(DataRow dr)
        {
            return new TELVOVIO.BPOConsig.DML.ClienteRetencao
            {
                NumeroPropostaRetencao = Convert.ToInt32(dr["CRNRPROPRT"]),
                Sequencial = Convert.ToInt32(dr["CRNRSEQ"]),
                CPF = Convert.ToString(dr["CRCPF"]),
                NomeCliente = Convert.ToString(dr["CRNOMECLI"]),
                DataDeNascimento = Convert.ToDateTime(dr["CRDTNASC"]).ToString("dd/MM/yyyy"),
                NumeroMatricula = Convert.ToString(dr["CRNRMATR"]),
                Sexo = TiposConsig.ConverterSexo(Convert.ToString(dr["CRSEXO"])),
                EstadoCivil = TiposConsig.ConverterEstadoCivil(Convert.ToInt32(dr["CRESTCIV"])),
                NomePai = Convert.ToString(dr["CRNOMEPAI"]),
                NomeMae = Convert.ToString(dr["CRNOMEMAE"]),
                NomeRef1 = Convert.ToString(dr["CRREF1"]),
                DDDRef1 = Convert.ToString(dr["CRDDDREF1"]),
                FoneRef1 = Convert.ToString(dr["CRFONEREF1"]),
                NomeRef2 = Convert.ToString(dr["CRREF2"]),
                DDDRef2 = Convert.ToString(dr["CRDDDREF2"]),
                FoneRef2 = Convert.ToString(dr["CRFONEREF2"]),
                NomeConjuge = Convert.ToString(dr["CRCONJNOME"]),
                CPFConjuge = Convert.ToString(dr["CRCONJCPF"]),
                Email = Convert.ToString(dr["CREMAIL"]),
                DDDFIS = Convert.ToString(dr["CRDDDFIS"]),
                FoneFIS = Convert.ToString(dr["CRFONEFIS"]),
                DDDCOM = Convert.ToString(dr["CRDDDCOM"]),
                FoneCOM = Convert.ToString(dr["CRFONECOM"]),
                DDDCEL = Convert.ToString(dr["CRDDDCEL"]),
                FoneCEL = Convert.ToString(dr["CRFONECEL"]),
                DataDeCadastro = Convert.ToDateTime(dr["CRDTCAD"]),
                CodigoUsuarioCadastro = Convert.ToInt32(dr["CRUSUCAD"])
            };
        }

        /// <summary>
        /// RETPEND holds the address type as an integer, and ConverterTipoEndereco maps it back to
        /// the enum used on insert.
        /// </summary>
        private TELVOVIO.BPOConsig.DML.Endereco PreencherDataSetEnderecoClienteRetencao(DataRow dr)
        {
            return new TELVOVIO.BPOConsig.DML.Endereco
            {
                TipoEndereco = TiposConsig.ConverterTipoEndereco(Convert.ToInt32(dr["RETPEND"])), 
                CEP = Convert.ToString(dr["RECEP"]),
                Logradouro = Convert.ToString(dr["REEND"]),
                Numero = Convert.ToString(dr["RENREND"]),
                Complemento = Convert.ToString(dr["RECMPLTO"]),
                Bairro = Convert.ToString(dr["REBAIRRO"]),
                Cidade = Convert.ToString(dr["RECIDADE"]),
                UF = Convert.ToString(dr["REUF"]),
            };
        }
    }
}
