/*
 * Contract for a subject that registers and unregisters the observers it notifies.
 */
using System;

namespace TallaLor
{
    public interface IObservable
    {
        void Register(IObserver observer);
        void UnRegister(IObserver observer);
    }
}
