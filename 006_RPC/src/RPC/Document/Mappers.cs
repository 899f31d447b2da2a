/*
 * Base classes for one-way mappers and for mappers that convert in both directions through two Map
 * overloads.
 */
using RPC.Contracts;

namespace RPC.Document
{
    public abstract class Mapper<TFrom, TTo>
        : IMapper<TFrom, TTo>
    {
        public abstract TTo Map(TFrom value);
    }

    public abstract class BiMapper<TFrom, TTo>
        : Mapper<TFrom, TTo>
        , IMapper<TTo, TFrom>
    {
        public abstract TFrom Map(TTo value);
    }
}
