/*
 * Static theme helpers: CurrentThemes returns the fixed name Default, and
 * GetThemeResourceDictionary builds a relative component URI from a theme name and loads that
 * Theme.xaml as a ResourceDictionary.
 */
using System;
using System.Windows;

namespace EVDARIA.Meterbox.ControlsBox
{
    public class ThemesManger
    {
        /// <summary>
        /// 当前的样式
        /// </summary>
        public static string CurrentThemes
        {
            get { return "Default"; }
        }

        /// <summary>
        /// 根据样式名称返回样式
        /// </summary>
        /// <param name="theme"></param>
        /// <returns></returns>
        public static ResourceDictionary GetThemeResourceDictionary(string theme)
        {
            // A null name yields null instead of building a URI with an empty folder segment.
            if (theme == null)
            {
                return null;
            }
            
            // For the name Default this gives /ControlsBox;component/Themes/Default/Theme.xaml,
            // resolved inside the assembly named ControlsBox.
            string uriString = string.Format("/ControlsBox;component/Themes/{0}/Theme.xaml", theme);
            
            // LoadComponent throws if no such resource exists; the as cast returns null when the
            // XAML root is not a ResourceDictionary.
            return Application.LoadComponent(new Uri(uriString, UriKind.Relative)) as ResourceDictionary;
        }

    }
}
