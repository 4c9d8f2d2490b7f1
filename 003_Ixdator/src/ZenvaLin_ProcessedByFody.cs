/*
 * Declares two internal version string constants on an otherwise empty marker class.
 */
using System.Runtime.CompilerServices;

[CompilerGenerated]
class ZenvaLin_ProcessedByFody
{
    internal const string FodyVersion = "6.3.0.0";
    internal const string Costura = "4.1.0.0";
}
