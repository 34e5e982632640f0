/*
 * Lists the input device kinds: mouse and keyboard, joystick, or mobile.
 */
using UnityEngine;
using UnityEngine.UI;
using Invector.CharacterController;

namespace Invector.CharacterController
{
    [HideInInspector]
    public enum InputDevice { MouseKeyboard, Joystick, Mobile }
}
