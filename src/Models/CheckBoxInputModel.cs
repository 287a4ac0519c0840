/*
 * Holds an expected true-or-false answer, builds a centred CheckBox as its Control, and grades it
 * by comparing IsChecked with Value, turning the box green or red with the Settings colours. Check
 * casts Control to CheckBox, so Generate must have run first. The parameterless constructor, which
 * XmlSerializer needs, leaves Control null until Generate is called.
 */
using System;
using System.Xml.Serialization;
using Xamarin.Forms;

namespace Quavetia.Models
{
    [Serializable]
    [XmlRoot(ElementName = "CheckBox")]
    public class CheckBoxInputModel : InputModel
    {
        [XmlElement(ElementName = "Value")]
        public bool Value { get; set; }

        public override void Generate()
        {
            Control = new CheckBox()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Color = Settings.BackColor
            };
        }

        public CheckBoxInputModel()
        {
        }

        public CheckBoxInputModel(bool value)
        {
            Value = value;
            Generate();
        }

        public override bool Check()
        {
            var box = (CheckBox)Control;
            if (box.IsChecked == Value)
            {
                box.Color = Settings.GoodAnswerColor;
                return true;
            }

            box.Color = Settings.BadAnswerColor;
            return false;
        }
    }
}
