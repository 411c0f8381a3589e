using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Classe de acesso aos Beneficiarios do Clube
    /// </summary>
    public class BoBeneficiariosClube
    {
        /// <summary>
        /// Chamar a procedure que carrega as informações de um beneficiario do Clube pelo código
        /// </summary>
        public BeneficiarioClube ConsultarBeneficiarioClube(int pCodigo)
        {
            // Each call builds a new dispatcher, so no connection or state is kept between calls.
            var _dsp = new DispatcherBeneficiariosClube();
            return _dsp.ConsultarBeneficiarioClube(pCodigo);
        }

        /// <summary>
        /// Chamar a procedure que carrega as informações dos beneficiarios do Clube de uma espefica proposta
        /// </summary>
        public BeneficiariosClube ConsultarListaBeneficiariosClube(int pNrProp)
        {
            var _dsp = new DispatcherBeneficiariosClube();
            return _dsp.ConsultarListaBeneficiariosClube(pNrProp);
        }
        
        /// <summary>
        /// Chamar a procedure que carrega as informações dos beneficiarios do Clube pelo CPF
        /// </summary>
        public BeneficiariosClube ConsultarListaBeneficiariosClubePorCpf(string pCpf)
        {
            // Looks up by CPF rather than proposal, so one person can yield records from several
            // proposals.
            var _dsp = new DispatcherBeneficiariosClube();
            return _dsp.ConsultarListaBeneficiariosClubePorCpf(pCpf);
        }

        /// <summary>
        /// Chamar a procedure de Inclusão do Beneficiario do Clube
        /// </summary>
        public void IncluirBeneficiarioClube(BeneficiarioClube pBeneficiarioClube)
        {
            var _dsp = new DispatcherBeneficiariosClube();
            _dsp.IncluirBeneficiarioClube(pBeneficiarioClube);
        }

        /// <summary>
        /// Chamar a procedure de Alteração do Beneficiario do Clube
        /// </summary>
        public void AlterarBeneficiarioClube(BeneficiarioClube pBeneficiarioClube)
        {
            // The whole entity is passed; which fields it updates is decided by the data layer.
            var _dsp = new DispatcherBeneficiariosClube();
            _dsp.AlterarBeneficiarioClube(pBeneficiarioClube);
        }
    }
}
