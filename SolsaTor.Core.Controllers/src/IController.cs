/*
 * Contract for a controller that starts and stops asynchronously, returns a ControllerErrorCode,
 * and exposes its state, process controller and lifecycle events.
 */
using SelreLix.MindBody.Core;
using System;
using System.Threading.Tasks;

namespace SolsaTor.Core.Controllers
{
    public interface IController
    {
        DefaultProcessController ProcessController { get; }

        ControllerState State { get; }

        Task<ControllerErrorCode> StartAsync();

        Task<ControllerErrorCode> StopAsync();

        event EventHandler Started;

        event EventHandler Stopped;
    }
}
