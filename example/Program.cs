/*
 * Builds a settings asset whose category list is filled from the logger's category-detected event,
 * then logs a fixed set of messages three ways: as is, with the UI category switched off, and with
 * output toggled off and on. It ends by printing every recorded category with its state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// A Unity script's part: the settings asset records each category the logger reports.
LoggerHolder holder = ScriptableObject.CreateInstance<LoggerHolder>();
holder.Content = new LoggerSettingsData { BooleanCategories = new List<ActivableCategory>() };
Logger.OnCategoryDetected += category =>
{
    // The Exists check keeps one entry per name, so a category reported many times is added once,
    // switched on.
    if (!holder.Content.BooleanCategories.Exists(c => c.CategoryName == category))
        holder.Content.BooleanCategories.Add(new ActivableCategory(category, true));
};

void LogAll()
{
    Logger.Log("loading level 1", LogLevel.Low, "Game");
    Logger.Log("player joined", LogLevel.Normal, "Game");
    Logger.Log("button clicked", LogLevel.Low, "UI");
    Logger.Log("menu opened", LogLevel.High, "UI");
    Logger.LogWarning("texture missing", LogLevel.Normal, "UI");
    Logger.LogError("save failed", LogLevel.High, "Game");
    Logger.Log("no category");
}

LogAll();

Console.WriteLine("-- UI switched off");
// Find relies on the first LogAll having recorded UI; without it Find returns null and the
// assignment throws.
holder.Content.BooleanCategories.Find(c => c.CategoryName == "UI").Enabled = false;
// Flags changed in the asset only reach the logger when pushed here, one category at a time.
foreach (ActivableCategory category in holder.Content.BooleanCategories)
    Logger.ActivateCategory(category.CategoryName, category.Enabled);
Logger.EnableOutput(holder.Content.LogEnabled);
LogAll();

Console.WriteLine("-- output off, then on");
Logger.EnableOutput(false);
Logger.LogError("not shown", LogLevel.High, "Game");
Logger.EnableOutput(true);
Logger.Log("output back", LogLevel.Normal, "Game");

Console.WriteLine("-- recorded categories");
foreach (ActivableCategory category in holder.Content.BooleanCategories)
    Console.WriteLine(category.CategoryName + ": " + (category.Enabled ? "on" : "off"));
