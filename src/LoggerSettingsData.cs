/*
 * Serializable logger settings: a global output switch, a show-all flag, and a list of named
 * categories that each carry their own on/off state.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class LoggerSettingsData
{
    public List<ActivableCategory> BooleanCategories;
    public bool LogEnabled = true;
    public bool AllCategoriesShown = true;
}

[System.Serializable]
public class ActivableCategory
{
    public string CategoryName;
    public bool Enabled;

    public ActivableCategory(string category, bool enable)
    {
        CategoryName = category;
        Enabled = enable;
    }
}
