using System;
using UnityEngine;

/// <summary>
/// Helper for all about Experiense. Can add experithing, increment/decrement level
/// Usage example:
/// 
/// UnitDamaged {
///     float expToAdd = dmg * 0.25f;
///     exp.AddExperience(expToAdd);
/// } 
/// 
/// </summary>
public class ExpThing : MonoBehaviour
{
    public static ExpThing I;
    private float _exp = 0f;

    [SerializeField]
    private Level level;

    [SerializeField]
    private bool canChangeExp = true;
    public bool CanChangeExp { get { return canChangeExp; } set { canChangeExp = value; } }

    /// <summary>
    /// Change emited when exp is changed
    /// </summary>
    public event Action<ExperienceArgs> Change;

    public int CurrentLevel { get { return level.Value; } set { level.Value = value; } }
    /// <summary>
    /// The setter routes the difference through AddExperience, so canChangeExp, the multiplier and
    /// level rollover apply: setting 50 from 30 adds 20.
    /// </summary>
    public float Experience { get { return _exp; } set { AddExperience(value - _exp); } }

    private IConvertExpAndLevel converter;
    public IConvertExpAndLevel Converter
    {
        // The placeholder converter is reported as null, so callers can see that no real converter
        // is set.
        get => ReferenceEquals(converter, dummyConverter) ? null : converter;
        // Assigning null installs the placeholder, whose methods all throw NotSupportedException,
        // so experience changes fail until a real converter is set.
        set => converter = (value == null) ? dummyConverter : value;
    }

    class EmptyConverter : IConvertExpAndLevel
    {
        public float ExpBetweenLevels(int level, int otherLevel)
        {
            throw new NotSupportedException();
        }

        public float ExpForNextLevel(int level)
        {
            throw new NotSupportedException();
        }

        public int ExpToLevel(float exp, int curLevel = 1)
        {
            throw new NotSupportedException();
        }

        public int ExpToLevel(float exp, out float remainExp, int curLevel = 1)
        {
            throw new NotSupportedException();
        }

        public float LevelToExp(int curLevel)
        {
            throw new NotSupportedException();
        }
    }

    private EmptyConverter dummyConverter = new EmptyConverter();
    // cached args to event Change. Event dispatcher shouldn't hold information 
    private ExperienceArgs args = new ExperienceArgs();

    // experience multiplier
    private float multiplier = 1f;

    void Awake()
    {
        // The last ExpThing to wake becomes the static instance.
        ExpThing.I = this;
        // Requires level to be assigned in the inspector, or Awake throws.
        level.Change += ChangeLevel;
    }

    void OnDestroy()
    {
        // Live uses Unity's null check, so a destroyed Level is skipped.
        if (level != null && level.Live)
        {
            level.Change -= ChangeLevel;
        }
    }

    /// <summary>
    /// Add exp to inner value and change level for encompasses converter rules
    /// </summary>
    /// <param name="addExp"> count exp to add. can be negative </param>
    public void AddExperience(float addExp)
    {
        if (!canChangeExp)
        {
            return;
        }

        /// use dummyConverter to keep code intact.
        /// if user want supported API he just fell converter and don't care about check's every where
        if (converter == null)
        {
            converter = dummyConverter;
        }

        float prevExp = _exp;
        float experience = _exp + addExp * multiplier;
        // Returns the level reached from the current one and writes the leftover into experience.
        // With the 100,200,... table at level 1: 80 + 50 = 130 gives level 2, leftover 30.
        int toLvl = converter.ExpToLevel(experience, out experience, level.Value);
        // -1: the experience runs past the table's last level, which is no level to move to, so
        // nothing changes.
        if (toLvl == -1)
        {
            return;
        }
        _exp = experience;

        if(Change != null)
        {
            // The event fires before the level is applied, so handlers still see the old
            // CurrentLevel.
            args.Set(prevExp, addExp, addExp * multiplier, experience, converter.ExpForNextLevel(toLvl));
            Change(args);
        }

        // Assigning a different level runs ChangeLevel through level.Change, which sets _exp to 0,
        // so the leftover is put back after it.
        level.Value = toLvl;
        _exp = experience;
    }

    private void ChangeLevel(int prevLevel, int curLevel)
    {
        // Nothing happens when the level is unchanged.
        if(prevLevel == curLevel)
        {
            return;
        }

        if (converter == null)
        {
            converter = dummyConverter;
        }

        float prevExp = _exp;
        _exp = 0;

        // Sums the table from prevLevel up to curLevel: 1 to 3 gives 100 + 200 = 300. Moving down
        // gives 0.
        float toExp = converter.ExpBetweenLevels(prevLevel, curLevel);

        if (Change != null)
        {
            args.Set(prevExp, toExp - prevExp, toExp - prevExp, _exp, converter.ExpForNextLevel(curLevel));
            Change(args);
        }
    }
}
