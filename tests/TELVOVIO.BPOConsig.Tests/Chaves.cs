using System;
using System.Threading;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// Keys unique to one test run, so that the tests pass on a reused database.
    /// </summary>
    internal static class Chaves
    {
        public static readonly string Sufixo = DateTime.UtcNow.Ticks.ToString("x");
        private static int contador = (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 2_000_000) * 1000;

        public static int Numero() => Interlocked.Increment(ref contador);

        public static DateTime DataUnica() => new DateTime(2200, 1, 1).AddDays(Numero() % 2_800_000);
    }
}
