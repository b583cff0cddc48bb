/*
 * Fills a text element with a speed value fetched asynchronously, using the clicked arrow's name
 * to find a text element and an input element in SpeedPage.SpeedElementList.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Threading.Tasks;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        public async Task Get_speed(ArrowPolyline target)
        {
            string url = "";
            // Swapping "Button_Float" in the arrow's name gives the element name, e.g.
            // "Button_Float1" becomes "Text_Float1"; the rest of the name must match.
            Float_formElement t_element = SpeedPage.SpeedElementList.Find(e => e.Name == target.Name.Replace("Button_Float", "Text_Float"));
            if (t_element == null)
            {
                MessageBox.Show($"No {target.Name.Replace("Button_Float", "Text_Float")}");
                return;
            }
            Float_formElement t_element2 = SpeedPage.SpeedElementList.Find(e => e.Name == target.Name.Replace("Button_Float", "All_KPOTP"));
            if (t_element2 == null)
            {
                MessageBox.Show($"No {target.Name.Replace("Button_Float", "All_KPOTP")}");
                return;
            }
            // Cleared before the await, so the old value is not shown while waiting.
            t_element.Text = "";
            var _result = await YellowConnect.AI_Speed(url, t_element2.Text);
            // On an empty reply the element stays blank.
            if (_result == "")
            {
                return;
            }
            t_element.Text = _result;
        }
    }
}
