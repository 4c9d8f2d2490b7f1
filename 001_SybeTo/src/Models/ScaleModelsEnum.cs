/*
 * Scale models as long; ShtrixMSlim is 1 and Default 0.
 */
namespace SybeTo.Models
{
    public enum ScaleModelsEnum : long
    {
        Default = 0
        , ShtrixMSlim = 1
    }
}
