/*
 * Contract for receiving a notification that carries an untyped payload object.
 */
using System;

namespace TallaLor
{
    public interface IObserver
    {
       void Notify(object obj);
    }
}
