/*
 * Wraps a character's WeaponInventory so that choice, ammo and skin calls go through one object,
 * and mirrors the resulting changes into StaticData.PD. Init must run before the other members,
 * because it sets the character and weaponInv that nearly every method dereferences. Init
 * registers the auto-attack module, builds the fake aim target, restores saved weapons, then binds
 * inventory and UI events. After that, ManualUpdate places the aim point and writes the attack
 * input into the character's CombatControl. Inventory events pass through private handlers that
 * first save to PD and then re-raise this class's own events.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PlayerWeaponControl : IChooseWeapon, IBind
{
  public const int DefaultSkin = 0;
  [SerializeField]
  private Transform m_AimCastPoint;
  [SerializeField]
  private bool m_AutoAttack;
  [SerializeField]
  private bool useRaycastForLookAim;
  [SerializeField]
  private bool autoAddWeaponWhenAddAmmo = true;
  [SerializeField]
  private bool autoReloadWhenAddWeapon = true;
  [SerializeField]
  private bool autoChangeSkinWhenAddSkin = true;
  private CharacterInfo character;
  private WeaponInventory weaponInv;
  private bool clickAttack;
  private Transform fakeAimTarget;
  private Vector3 m_FakePoint;
  /// <summary>
  /// Registered with ControllerTargetInfo in Init; its IsTarget decides whether auto-attack fires.
  /// </summary>
  private PlayerWeaponControl.AutoAttackInfo m_AutoAttackInfo = new PlayerWeaponControl.AutoAttackInfo();

  public event Action<GlobalWeapon> ChangeChoosenWeapon;

  public event Action ChangeCurrentWeapon;

  public event Action ChangeCurrentWeaponData;

  public event Action<GlobalWeapon> ChangeWeaponData;

  public void ChooseWeaponInFamily(WeaponsKinds kind)
  {
    this.weaponInv.ChooseWeaponInFamily(kind);
  }

  public GlobalWeapon GetCurrentChooseWeaponInFamily(WeaponsSubTypes subtype)
  {
    return this.weaponInv.GetCurrentChooseWeaponInFamily(subtype);
  }

  public GlobalWeapon GetCurrentChooseWeaponInFamily(WeaponsKinds kind)
  {
    // Converts the kind to its subtype with SubtypeByType, then uses the subtype overload.
    return this.GetCurrentChooseWeaponInFamily(StaticDataObjects.Weapons.SubtypeByType(kind));
  }

  public bool CheckChosenWeaponInFamily(WeaponsSubTypes subType)
  {
    return this.weaponInv.CheckChosenInFamily(subType);
  }

  public int GetChoosedInFamilies(ref GlobalWeapon[] weapons)
  {
    return this.weaponInv.GetChoosedInFamilies(ref weapons);
  }

  public void SetCurrentWeapon(WeaponsKinds kind)
  {
    this.weaponInv.SetCurrentWeapon(kind);
  }

  public void SetCurrentWeapon(WeaponsSubTypes subType)
  {
    this.weaponInv.SetCurrentWeapon(subType);
  }

  public WeaponsKinds CurrentTypeWeapon
  {
    get
    {
      return (WeaponsKinds) this.weaponInv.CurrentTypeWeapon;
    }
  }

  public WeaponsSubTypes CurrentSubTypeWeapon
  {
    get
    {
      return (WeaponsSubTypes) this.weaponInv.CurrentSubTypeWeapon;
    }
  }

  public GlobalWeapon CurrentWeapon
  {
    get
    {
      return this.weaponInv.CurrentWeapon;
    }
  }

  public void AddWeaponAmmoInCurrentWeapon(int count)
  {
    GlobalWeapon currentWeapon = this.weaponInv.CurrentWeapon;
    if (currentWeapon == null)
      return;
    // Ammo goes to the current weapon's own type; with no current weapon nothing is added.
    this.weaponInv.AddWeaponAmmo((WeaponsKinds) currentWeapon.TYPE, count, this.autoReloadWhenAddWeapon);
  }

  public void AddWeaponAllCages(int count)
  {
    this.weaponInv.AddAllWeaponCages(count);
  }

  public void AddWeaponAllAmmo(int count)
  {
    this.weaponInv.AddAllWeaponAmmo(count);
  }

  public void AddAmmo(WeaponsKinds kind, int count, bool countAsCages = false)
  {
    if (countAsCages)
      this.AddWeaponCages(kind, count);
    else
      this.AddWeaponAmmo(kind, count);
  }

  public void AddWeaponAmmo(WeaponsKinds kind, int count)
  {
    // Adding the weapon first ensures the inventory holds it before ammo arrives; LoadData relies
    // on this to recreate saved weapons.
    if (this.autoAddWeaponWhenAddAmmo)
      this.AddWeapon(kind);
    this.weaponInv.AddWeaponAmmo(kind, count, this.autoReloadWhenAddWeapon);
  }

  public void AddWeaponCages(WeaponsKinds kind, int count)
  {
    if (this.autoAddWeaponWhenAddAmmo)
      this.AddWeapon(kind);
    this.weaponInv.AddWeaponCages(kind, count, this.autoReloadWhenAddWeapon);
  }

  public bool IsFullAmmo(WeaponsKinds kind)
  {
    GlobalWeapon weapon = this.weaponInv.GetWeapon(kind);
    if (weapon == null)
      return false;
    return weapon.IsFullAmmo;
  }

  public void SetUnlimitedAmmo(WeaponsKinds kind, bool state = true)
  {
    this.weaponInv.SetUnlimitedAmmo(kind, state);
  }

  public void InstantlyReload()
  {
  }

  public AmmoInfo GetAmmoInfo(WeaponsKinds kind)
  {
    GlobalWeapon weapon = this.weaponInv.GetWeapon(kind);
    if (weapon != null)
      return weapon.Ammo;
    // A kind not in the inventory yields a default AmmoInfo rather than null.
    return new AmmoInfo();
  }

  private void OnChangeCurrentWeapon()
  {
    if (this.ChangeCurrentWeapon == null)
      return;
    this.ChangeCurrentWeapon();
  }

  private void OnChangeChoosenWeapon(GlobalWeapon weapon)
  {
    // The chosen ID is saved under its type before listeners run, so PD is updated even when
    // nobody subscribes.
    StaticData.PD.ChosedWeapons[weapon.Info.Type] = weapon.Info.ID;
    if (this.ChangeChoosenWeapon == null)
      return;
    this.ChangeChoosenWeapon(weapon);
  }

  private void OnChangeCurrentWeaponData()
  {
    if (this.ChangeCurrentWeaponData == null)
      return;
    this.ChangeCurrentWeaponData();
  }

  private void OnChangeWeaponData(GlobalWeapon weapon)
  {
    // Saves FullAmmo keyed by weapon type; LoadData later feeds this back through AddWeaponAmmo.
    StaticData.PD.CountAmmoWeapons[weapon.TYPE] = weapon.Ammo.FullAmmo;
    if (this.ChangeWeaponData == null)
      return;
    this.ChangeWeaponData(weapon);
  }

  private void SetSensitivityLook(bool attack = true)
  {
    TouchPad.I.SensitivityX = attack ? LookSensitivity.LookAttackX : LookSensitivity.LookX;
    TouchPad.I.SensitivityY = attack ? LookSensitivity.LookAttackY : LookSensitivity.LookY;
  }

  public void Bind(bool state)
  {
    // Removing every handler first means repeated Bind(true) calls never double-subscribe, since
    // removing an absent handler is a no-op; Bind(false) stops after this block.
    this.weaponInv.ChangeChosenWeapon -= this.OnChangeChoosenWeapon;
    this.weaponInv.ChangeCurrentWeapon -= this.OnChangeCurrentWeapon;
    this.weaponInv.ChangeCurrentWeaponData -= this.OnChangeCurrentWeaponData;
    this.weaponInv.ChangeWeaponData -= this.OnChangeWeaponData;
    UserInterfaceCallback.ClickAttack -= this.OnClickAttack;
    UserInterfaceCallback.ClickReload -= this.OnClickReload;
    if (!state)
      return;
    this.weaponInv.ChangeChosenWeapon += this.OnChangeChoosenWeapon;
    this.weaponInv.ChangeCurrentWeapon += this.OnChangeCurrentWeapon;
    this.weaponInv.ChangeCurrentWeaponData += this.OnChangeCurrentWeaponData;
    this.weaponInv.ChangeWeaponData += this.OnChangeWeaponData;
    UserInterfaceCallback.ClickAttack += this.OnClickAttack;
    UserInterfaceCallback.ClickReload += this.OnClickReload;
  }

  private void OnClickAttack(bool state)
  {
    this.clickAttack = state;
    this.character.CombatControl.InputData.Attack = state ? 1 : 0;
  }

  private void OnClickReload()
  {
    // Only sets Reload to 1; nothing here clears it again.
    this.character.CombatControl.InputData.Reload = 1;
  }

  public Transform FakeAimTarget
  {
    get
    {
      return this.fakeAimTarget;
    }
  }

  public Vector3 FakeAimPoint
  {
    get
    {
      return this.m_FakePoint;
    }
  }

  private Transform GetShootPoint()
  {
    IRangeWeapon weapon = this.character.CombatControl.Weapon;
    if (weapon == null)
      return null;
    IViewFireArm view = weapon.View;
    if (view == null)
      return null;
    // Returns null when there is no weapon or view, which leaves LookAimUpdate on its
    // fixed-distance point.
    return view.AimPoint.GetPoint();
  }

  private void LookAimUpdate(Vector3 lookDirection, Vector3 pos)
  {
    // The point sits 10 units along the look ray, e.g. pos (0,1,0) and direction (0,0,1) give
    // (0,1,10); the transform keeps this point even if m_FakePoint is later replaced by a hit.
    this.m_FakePoint = pos + lookDirection * 10f;
    this.fakeAimTarget.position = this.m_FakePoint;
    if (!this.useRaycastForLookAim)
      return;
    RaycastHit hitInfo;
    // Casts up to 10000 units against all layers (-1), ignoring triggers; a miss keeps the 10-unit
    // point.
    if (!Physics.Raycast(pos, lookDirection, out hitInfo, 10000f, -1, QueryTriggerInteraction.Ignore))
      return;
    Transform shootPoint = this.GetShootPoint();
    if (shootPoint == null)
      return;
    Vector3 toHit = hitInfo.point - shootPoint.position;
    // Rejects hits within 0.1 units of the shoot point (squared 0.01) or behind it along the look
    // direction; e.g. toHit (0,0,-2) with direction (0,0,1) gives a dot of -2, so the hit is
    // ignored.
    if (toHit.sqrMagnitude <= 0.01f || Vector3.Dot(lookDirection, toHit) <= 0f)
      return;
    this.m_FakePoint = hitInfo.point;
  }

  private void CreateFakeAimTarget(Transform parent)
  {
    // A repeated Init replaces the fake target, so the old one goes.
    if (this.fakeAimTarget != null)
      UnityEngine.Object.Destroy(this.fakeAimTarget.gameObject);
    // Init passes a null parent, so the target lives at the scene root, with an "AimPoint" child.
    this.fakeAimTarget = new GameObject("FakePlayerTarget").transform;
    this.fakeAimTarget.SetParent(parent, false);
    new GameObject("AimPoint").transform.SetParent(this.fakeAimTarget, false);
  }

  private void LoadData()
  {
    // A kind counts as unlocked when its opened value is above -1; saved ammo below 1 becomes 0,
    // and AddWeaponAmmo may add the weapon itself.
    for (int index = 0; index < WeaponStaticData.CountKinds; ++index)
    {
      int opened;
      if (StaticData.PD.OpenedWeapons.TryGetValue(index, out opened) && opened > -1)
      {
        int ammo = 0;
        int saved;
        if (StaticData.PD.CountAmmoWeapons.TryGetValue(index, out saved) && saved > 0)
          ammo = saved;
        this.AddWeaponAmmo((WeaponsKinds) index, ammo);
        if (StaticData.PD.ChosedSkinWeapons.TryGetValue(index, out saved) && saved > -1)
          this.ChangeSkin((WeaponsKinds) index, saved);
      }
    }
    // For each subtype, a saved ID above -1 is treated as a WeaponsKinds value and chosen;
    // otherwise the inventory's current choice is written back so PD holds one.
    for (int index = 0; index < WeaponStaticData.CountSubtypes; ++index)
    {
      int chosenID;
      if (StaticData.PD.ChosedWeapons.TryGetValue(index, out chosenID) && chosenID > -1)
      {
        this.ChooseWeaponInFamily((WeaponsKinds) chosenID);
      }
      else
      {
        GlobalWeapon subtypeInFamily = this.GetCurrentChooseWeaponInFamily((WeaponsSubTypes) index);
        if (subtypeInFamily != null)
          StaticData.PD.ChosedWeapons[index] = subtypeInFamily.Info.ID;
      }
    }
  }

  public bool BlockAttack { get; set; }

  private void AutoAttackUpdate()
  {
    bool isTarget = this.m_AutoAttackInfo.IsTarget;
    // Sensitivity is set before the CombatControl check, so it still follows the target state
    // without a CombatControl.
    this.SetSensitivityLook(isTarget);
    if (this.character.CombatControl == null)
      return;
    this.LookAimUpdate(this.m_AimCastPoint.forward, this.m_AimCastPoint.position);
    this.character.CombatControl.InputData.Attack = isTarget ? 1 : 0;
  }

  private void ManualAttackUpdate()
  {
    this.SetSensitivityLook(this.clickAttack);
    if (this.character.CombatControl == null)
      return;
    this.LookAimUpdate(this.m_AimCastPoint.forward, this.m_AimCastPoint.position);
    this.character.CombatControl.InputData.Attack = this.clickAttack ? 1 : 0;
  }

  /// <summary>
  /// BlockAttack takes priority over auto-attack, which takes priority over click-driven manual
  /// attack.
  /// </summary>
  public void ManualUpdate()
  {
    this.LookAimUpdate(this.m_AimCastPoint.forward, this.m_AimCastPoint.position);
    // BlockAttack drops any held click and the attack input, so firing stops and does not resume
    // when the block lifts.
    if (this.BlockAttack)
    {
      this.clickAttack = false;
      if (this.character.CombatControl != null)
        this.character.CombatControl.InputData.Attack = 0;
      this.SetSensitivityLook(false);
    }
    else if (this.m_AutoAttack)
      this.AutoAttackUpdate();
    else
      this.ManualAttackUpdate();
  }

  public bool CheckAvailable(WeaponsKinds kind, int Skin = DefaultSkin)
  {
    // Requires the kind in OpenedWeapons, present in the inventory, and the skin opened.
    if (StaticData.PD.OpenedWeapons.ContainsKey((int) kind) && this.weaponInv.Check(kind))
      return this.CheckSkin(kind, Skin);
    return false;
  }

  public void AddWeapon(WeaponsKinds kind)
  {
    GlobalWeapon globalWeapon;
    if (!this.weaponInv.TryAddWeapon(kind, out globalWeapon))
      return;
    // -1 marks a locked weapon, as does a kind the map lacks, and adding it unlocks it.
    int opened;
    if (!StaticData.PD.OpenedWeapons.TryGetValue((int) kind, out opened) || opened == -1)
      StaticData.PD.OpenedWeapons[(int) kind] = 1;
    // AddSkin calls AddWeapon again, so this cycle ends only when TryAddWeapon returns false for
    // the kind.
    this.AddSkin(kind, DefaultSkin);
  }

  public void ChangeSkin(WeaponsKinds kind, int Skin = DefaultSkin)
  {
    // PD records the skin only when it is opened and the inventory accepted the change.
    if (!this.CheckSkin(kind, Skin) || !this.weaponInv.ChangeSkin(kind, Skin))
      return;
    StaticData.PD.ChosedSkinWeapons[(int) kind] = Skin;
  }

  public bool CheckSkin(WeaponsKinds kind, int Skin = DefaultSkin)
  {
    return StaticData.PD.OpenedSkinWeapons[(int) kind].Contains(Skin);
  }

  public void AddSkin(WeaponsKinds kind, int Skin = DefaultSkin)
  {
    this.AddWeapon(kind);
    // A skin is opened only for a weapon the inventory holds and only once; the switch to it is
    // optional.
    if (this.weaponInv.GetWeapon(kind) == null || this.CheckSkin(kind, Skin))
      return;
    StaticData.PD.OpenedSkinWeapons[(int) kind].Add(Skin);
    if (!this.autoChangeSkinWhenAddSkin)
      return;
    this.ChangeSkin(kind, Skin);
  }

  public void Init(CharacterInfo chara)
  {
    // Removing the module and unbinding the old character first keeps a repeated Init from leaving
    // duplicates; a null character leaves everything unbound.
    MonoSingleton<ControllerTargetInfo>.I.RemoveModule(this.m_AutoAttackInfo);
    if (this.character != null)
      this.Bind(false);
    this.character = chara;
    if (this.character == null)
      return;
    MonoSingleton<ControllerTargetInfo>.I.AddModule(this.m_AutoAttackInfo);
    this.CreateFakeAimTarget(null);
    // Unlike the update methods, this assumes CombatControl is non-null.
    this.character.CombatControl.Target = this.fakeAimTarget;
    // Without an Inventory, weaponInv keeps its previous value, and no data is loaded or bound.
    if (this.character.Inventory == null)
      return;
    this.weaponInv = this.character.Inventory.Weapons;
    // Loading before Bind(true) keeps restore-time inventory events from reaching the handlers
    // that write PD.
    this.LoadData();
    this.Bind(true);
  }

  private class AutoAttackInfo : IAimTargetModule
  {
    private TargetInfo m_Info;

    public bool IsTarget
    {
      get
      {
        // A target counts only when both it and its LifeControl exist and Lived is true.
        if (this.m_Info.Target == null || this.m_Info.LifeControl == null)
          return false;
        return this.m_Info.LifeControl.Lived;
      }
    }

    void IAimTargetModule.Delete()
    {
      // Delete clears the stored info and Set replaces it; Update does nothing.
      this.m_Info.Clear();
    }

    void IAimTargetModule.Set(TargetInfo info)
    {
      this.m_Info = info;
    }

    void IAimTargetModule.Update()
    {
    }
  }
}
