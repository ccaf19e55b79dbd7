// Stand-in for the Vuforia AR kit, not the kit: a virtual button that a program presses and
// releases in place of the camera seeing a hand over it.
using System;
using UnityEngine;

namespace Vuforia
{
    public class VirtualButtonBehaviour : MonoBehaviour
    {
        public string VirtualButtonName { get; set; }
        event Action<VirtualButtonBehaviour> pressed, released;

        public void RegisterOnButtonPressed(Action<VirtualButtonBehaviour> handler) { pressed += handler; }
        public void RegisterOnButtonReleased(Action<VirtualButtonBehaviour> handler) { released += handler; }

        public void Press() { pressed?.Invoke(this); }
        public void Release() { released?.Invoke(this); }
    }
}
