// Stands in for the third-party character controller: the fields the game reads and writes.
using UnityEngine;

namespace Invector.CharacterController
{
	public class vThirdPersonController : MonoBehaviour
	{
		public float currentHealth = 100;
		public float currentStamina = 100;
		public float staminaRecovery;
		public bool isDead;
		public Transform Enemy;
	}
}
