/*
 * Enumerates five base value kinds: Int, Long, Float, Double and String.
 */
using System;

namespace Framework.Hotfix
{
    public enum BaseDataType
    {
        Int,
        Long,
        Float,
        Double,
        String
    }
}
