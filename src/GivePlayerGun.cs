/*
 * Gives the attached object a G_17 weapon one second after it starts, then puts that weapon in the
 * player's hands, using a coroutine started from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GivePlayerGun : MonoBehaviour
{

    private IEnumerator GiveWeapon()
    {
        yield return new WaitForSeconds(1);
        CharacterHelper.GiveCharacterWeapon(gameObject, WeaponsKinds.G_17, true);
        PlayerHelper.TakeInHandsPlayerWeapon(WeaponsKinds.G_17);
    }
    
    // Start is called before the first frame update
    private void Start()
    {
        StartCoroutine(GiveWeapon());
    }
}
