/*
 * Displays level, experience, hit points and armor as text and sliders, reachable through a static
 * instance. Each public Change method stores one value and redraws its pair, so callers can update
 * a value and its maximum in either order.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Evmeno
{
    public class TestUI : MonoBehaviour
    {
        public static TestUI I = null;
        public Text levelText;
        public Text xpText;
        public Text xpMaxText;
        public Text hpText;
        public Text armorText;
        public Slider xpSlider;
        public Slider hpSlider;
        public Slider armorSlider;


        private float exp;
        private float maxExp;
        private float hp;
        private float maxHP;
        private float armor;
        private float maxArmor;

        private void Awake()
        {
            // The last TestUI to wake replaces the shared reference.
            I = this;
        }

        private void OnDestroy()
        {
            // Clears the shared reference only if no newer instance has taken it over.
            if(I == this)
            {
                I = null;
            }
        }
        private void Start()
        {

        }

        private void RefreshLevel(int newLvl)
        {
            this.levelText.text = newLvl.ToString();
        }

        private void RefreshExp()
        {
            this.xpText.text = this.exp + "/" + this.maxExp;
            // With exp 50 and maxExp 200 the text reads 50/200 and the slider gets 0.25; the
            // fields start at 0, so until a max is set the quotient is NaN or infinite.
            xpSlider.value = exp/maxExp;
        }

        private void RefreshHP()
        {
            this.hpText.text = this.hp + "/" + this.maxHP;
            hpSlider.value = hp/maxHP;
        }

        private void RefreshArmor()
        {
            this.armorText.text = this.armor + "/" + this.maxArmor;
            armorSlider.value = armor/maxArmor;
        }

        public void ChangeHP(float nHp)
        {
            this.hp = nHp;
            RefreshHP();
        }

        public void ChangeMaxHP(float n)
        {
            this.maxHP = n;
            RefreshHP();
        }

        public void ChangeArmor(float n)
        {
            this.armor = n;
            RefreshArmor();
        }

        public void ChangeMaxArmor(float n)
        {
            this.maxArmor = n;
            RefreshArmor();
        }

        public void ChangeExp(float n)
        {
            this.exp = n;
            RefreshExp();
        }

        public void ChangeMaxExp(float n)
        {
            this.maxExp = n;
            RefreshExp();
        }

        private void UseFullExp(float nope) { }
    }
}
