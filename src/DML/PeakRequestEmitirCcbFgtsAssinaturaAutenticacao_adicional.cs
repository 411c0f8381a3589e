/*
 * Lists three authentication kinds with explicit values from 0 to 2.
 */
namespace TELVOVIO.BPOConsig.DML;
public enum PeakRequestEmitirCcbFgtsAssinaturaAutenticacao_adicional
{
    Liveness = 0,
    BiometriaFacial = 1,
    FotoDocumento = 2,
}
