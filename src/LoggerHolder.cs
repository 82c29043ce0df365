/*
 * ScriptableObject asset that stores one serialized LoggerSettingsData instance in its Content
 * field.
 */
using UnityEngine;

public class LoggerHolder : ScriptableObject {

    public LoggerSettingsData Content;

}
