/*
 * Contract for disposable objects with an async Initialize and a synchronous Update.
 */
using System;
using System.Threading.Tasks;

namespace Framework.Game
{ 
    public interface IKnightObject : IDisposable
    {
        Task Initialize();
        void Update();
    }
}
