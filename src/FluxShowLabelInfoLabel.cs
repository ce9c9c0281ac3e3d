/*
 * Serializable label settings: id, file path, font size, width and height.
 */
using System;

[Serializable]
public class FluxShowLabelInfoLabel
{
    public int id;
    public string filePath;
    public int fontSize;
    public int width;
    public int height;
}
