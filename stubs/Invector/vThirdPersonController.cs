// Stands in for the third-party character controller: the fields the game reads and writes, and
// the stamina recovery that the game relies on.
using System;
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

		// Stamina comes back at staminaRecovery per second of scaled time, up to 100.
		void Update()
		{
			if (currentStamina < 100)
				currentStamina = Math.Min(100, currentStamina + staminaRecovery * Time.deltaTime);
		}
	}
}
