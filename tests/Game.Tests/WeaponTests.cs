/*
 * Tests the player's weapon control and the weapon inventory. NewPlayer builds an inactive player
 * whose child camera is the aim cast point, and StartPlayer activates that player and steps one
 * frame. Weapons, ammo, skins and choices are written to StaticData.PD. Clearing only the engine
 * loop and then starting a second player checks that they are read back. Other tests drive UI
 * button callbacks, auto-attack and the delayed gun gift, and exercise a WeaponInventory with no
 * scene objects at all.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class WeaponTests : Scene
    {
        private Transform m_Camera;

        /// <summary>
        /// The player, aiming from a camera child at (1, 2, 3) that looks along +X.
        /// </summary>
        private Player NewPlayer(bool autoAttack = false)
        {
            GameObject player = Inactive("Player");
            m_Camera = new GameObject("Camera").transform;
            // The parent stays at the origin, so the camera's world position is (1, 2, 3); yaw 90
            // makes it look along +X.
            m_Camera.SetParent(player.transform, false);
            m_Camera.position = new Vector3(1, 2, 3);
            m_Camera.rotation = Quaternion.Euler(0, 90, 0);
            m_Camera.gameObject.AddComponent<ControllerTargetInfo>();
            player.AddComponent<CharacterInfo>();
            player.AddComponent<CombatControl>();
            player.AddComponent<Inventory>();
            Player control = player.AddComponent<Player>();
            // WeaponControl can be reached before activation, so its private aim and auto-attack
            // fields are set before start-up.
            Set(control.WeaponControl, "m_AimCastPoint", m_Camera);
            Set(control.WeaponControl, "m_AutoAttack", autoAttack);
            return control;
        }

        private Player StartPlayer()
        {
            Player player = NewPlayer();
            player.gameObject.SetActive(true);
            Step(1);
            return player;
        }

        [Fact]
        public void WeaponsAmmoSkinsAndChoicesAreSavedAndRestored()
        {
            PlayerWeaponControl weapons = StartPlayer().WeaponControl;
            // Ammo for a locked kind opens it: opened flag 1, skin list {0}, chosen skin 0 and 30
            // rounds are all stored in player data.
            weapons.AddWeaponAmmo(WeaponsKinds.G_17, 30);
            Assert.Equal(1, StaticData.PD.OpenedWeapons[(int)WeaponsKinds.G_17]);
            Assert.Equal(new[] { 0 }, StaticData.PD.OpenedSkinWeapons[(int)WeaponsKinds.G_17]);
            Assert.Equal(0, StaticData.PD.ChosedSkinWeapons[(int)WeaponsKinds.G_17]);
            Assert.Equal(30, StaticData.PD.CountAmmoWeapons[(int)WeaponsKinds.G_17]);
            weapons.AddWeaponCages(WeaponsKinds.G_17_Laser, 1);
            weapons.AddSkin(WeaponsKinds.G_17, 2);
            weapons.AddWeaponAmmo(WeaponsKinds.M_2004, 60);
            weapons.ChooseWeaponInFamily(WeaponsKinds.G_17_Laser);
            // ChosedWeapons is indexed by family and holds the chosen kind.
            Assert.Equal((int)WeaponsKinds.G_17_Laser, StaticData.PD.ChosedWeapons[(int)WeaponsSubTypes.PISTOL]);

            // The engine loop is cleared but PD is kept, so the second player loads everything
            // from the data saved above.
            EngineLoop.Clear();
            Player player = StartPlayer();
            PlayerWeaponControl loaded = player.WeaponControl;

            Assert.True(loaded.CheckAvailable(WeaponsKinds.G_17, 2));
            Assert.Equal(30, loaded.GetAmmoInfo(WeaponsKinds.G_17).FullAmmo);
            Assert.Equal(2, player.GetComponent<Inventory>().Weapons.GetWeapon(WeaponsKinds.G_17).Skin);
            // The single laser cage added earlier reads back as 12 rounds.
            Assert.Equal(12, loaded.GetAmmoInfo(WeaponsKinds.G_17_Laser).FullAmmo);
            Assert.Equal(WeaponsKinds.G_17_Laser, (WeaponsKinds)loaded.GetCurrentChooseWeaponInFamily(WeaponsSubTypes.PISTOL).TYPE);
            // M_2004, the only rifle owned, is the rifle family's choice.
            Assert.Equal(WeaponsKinds.M_2004, (WeaponsKinds)loaded.GetCurrentChooseWeaponInFamily(WeaponsSubTypes.RIFLE).TYPE);
            Assert.False(loaded.CheckAvailable(WeaponsKinds.SV_106));

            // A kind missing from the saved map counts as locked, and adding it opens it.
            StaticData.PD.OpenedWeapons.Remove((int)WeaponsKinds.SV_106);
            loaded.AddWeapon(WeaponsKinds.SV_106);
            Assert.True(loaded.CheckAvailable(WeaponsKinds.SV_106));
        }

        [Fact]
        public void ButtonsReachTheCharactersInputAndBlockAttackDropsIt()
        {
            // A first player is started and cleared away, so the callbacks must reach the second
            // player.
            StartPlayer();
            EngineLoop.Clear();
            Player player = StartPlayer();
            InputData input = player.GetComponent<CombatControl>().InputData;

            // Attack is held and reload pressed; one frame later both show in the input, and the
            // touch pad switches to the attack X sensitivity.
            UserInterfaceCallback.OnClickAttack(true);
            UserInterfaceCallback.OnClickReload();
            Step(1);
            Assert.Equal(1, input.Attack);
            Assert.Equal(1, input.Reload);
            Assert.Equal(LookSensitivity.LookAttackX, TouchPad.I.SensitivityX);

            // Blocking drops Attack to 0. Unblocking does not bring it back, and the sensitivity
            // returns to LookX.
            player.WeaponControl.BlockAttack = true;
            Step(1);
            Assert.Equal(0, input.Attack);
            player.WeaponControl.BlockAttack = false;
            Step(1);
            Assert.Equal(0, input.Attack);
            Assert.Equal(LookSensitivity.LookX, TouchPad.I.SensitivityX);
        }

        [Fact]
        public void FakeAimStandsTenUnitsAlongTheAimCastPoint()
        {
            Player player = StartPlayer();
            // Ten units along +X from (1, 2, 3) is (11, 2, 3).
            Vector3 expected = new Vector3(11, 2, 3);

            Assert.True(Vector3.Distance(expected, player.WeaponControl.FakeAimPoint) < 1e-4f);
            Assert.True(Vector3.Distance(expected, player.WeaponControl.FakeAimTarget.position) < 1e-4f);
            Assert.Same(player.WeaponControl.FakeAimTarget, player.GetComponent<CombatControl>().Target);
        }

        [Fact]
        public void AutoAttackFiresOnlyAtALivingTargetInFront()
        {
            Player player = NewPlayer(true);
            GameObject enemy = Inactive("Enemy");
            // The enemy stands 5 units straight ahead on the camera's ray, but it stays inactive
            // during the first two frames, so nothing is fired.
            enemy.transform.position = new Vector3(6, 2, 3);
            enemy.AddComponent<BoxCollider>();
            LifeControl life = enemy.AddComponent<LifeControl>();
            player.gameObject.SetActive(true);
            Step(2);
            InputData input = player.GetComponent<CombatControl>().InputData;
            Assert.Equal(0, input.Attack);

            enemy.SetActive(true);
            Step(2);
            Assert.Equal(1, input.Attack);

            // Killing the enemy returns Attack to 0 within two frames.
            life.Damage(new IncomeDamageInfo { InDmg = 1000 });
            Step(2);
            Assert.Equal(0, input.Attack);
        }

        [Fact]
        public void GivePlayerGunPutsAG17InHandsAfterOneSecond()
        {
            Player player = NewPlayer();
            player.gameObject.AddComponent<GivePlayerGun>();
            player.gameObject.SetActive(true);
            // Four 0.25 s frames are not enough; the G_17 arrives on the fifth and becomes the
            // current weapon.
            Step(4);
            Assert.False(player.GetComponent<Inventory>().Weapons.Check(WeaponsKinds.G_17));

            Step(1);
            Assert.True(player.GetComponent<Inventory>().Weapons.Check(WeaponsKinds.G_17));
            Assert.Equal(WeaponsKinds.G_17, player.WeaponControl.CurrentTypeWeapon);
        }

        [Fact]
        public void InventoryRules()
        {
            WeaponInventory inv = new WeaponInventory();
            int currentChanges = 0;
            inv.ChangeCurrentWeapon += () => currentChanges++;
            GlobalWeapon g17;
            // TryAddWeapon is true for a new kind and false for a duplicate, which returns the
            // instance already held.
            Assert.True(inv.TryAddWeapon(WeaponsKinds.G_17, out g17));
            GlobalWeapon laser;
            inv.TryAddWeapon(WeaponsKinds.G_17_Laser, out laser);
            GlobalWeapon held;
            Assert.False(inv.TryAddWeapon(WeaponsKinds.G_17, out held));
            Assert.Same(g17, held);
            GlobalWeapon rifle;
            inv.TryAddWeapon(WeaponsKinds.M_2004, out rifle);

            // The first of a family is its choice; the first of all is current.
            Assert.Same(g17, inv.CurrentWeapon);
            // Four adds change the current weapon only once, on the first.
            Assert.Equal(1, currentChanges);
            // Choosing the laser in the current family also makes it current.
            inv.ChooseWeaponInFamily(WeaponsKinds.G_17_Laser);
            Assert.Same(laser, inv.CurrentWeapon);
            inv.SetCurrentWeapon(WeaponsSubTypes.RIFLE);
            Assert.Equal((int)WeaponsKinds.M_2004, inv.CurrentTypeWeapon);
            // No sniper is owned, so the current family stays RIFLE.
            inv.SetCurrentWeapon(WeaponsSubTypes.SNIPER);
            Assert.Equal((int)WeaponsSubTypes.RIFLE, inv.CurrentSubTypeWeapon);
            // Setting G_17 by kind also makes it the pistol family's choice again, as the chosen
            // list below shows.
            inv.SetCurrentWeapon(WeaponsKinds.G_17);
            Assert.Same(g17, inv.CurrentWeapon);
            GlobalWeapon[] chosen = new GlobalWeapon[1];
            // The length-1 array is replaced through ref; two families have a choice, and the
            // result holds both.
            Assert.Equal(2, inv.GetChoosedInFamilies(ref chosen));
            Assert.Equal(new[] { g17, rifle }, chosen);

            // Cages up to the family's maximum; reload fills the cage from the rounds.
            inv.AddWeaponAmmo(WeaponsKinds.G_17, 5, false);
            // Rounds added with false do not load the cage.
            Assert.Equal(0, g17.Ammo.Cage);
            // 1000 cages are capped at the family maximum, and the cage is filled to its size.
            inv.AddWeaponCages(WeaponsKinds.G_17, 1000, true);
            Assert.True(g17.IsFullAmmo);
            Assert.Equal(StaticDataObjects.Weapons.MaxAmmo[(int)WeaponsSubTypes.PISTOL], g17.Ammo.FullAmmo);
            Assert.Equal(StaticDataObjects.Weapons.CageSize[(int)WeaponsSubTypes.PISTOL], g17.Ammo.Cage);
            Assert.False(rifle.IsFullAmmo);
            // Unlimited ammo makes the rifle count as full without adding any rounds.
            inv.SetUnlimitedAmmo(WeaponsKinds.M_2004, true);
            Assert.True(rifle.IsFullAmmo);

            // Changing the skin of a kind not held fails and does not add the weapon.
            Assert.False(inv.ChangeSkin(WeaponsKinds.SV_106, 1));
            Assert.Null(inv.GetWeapon(WeaponsKinds.SV_106));
        }
    }
}
