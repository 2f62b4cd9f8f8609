/// <summary>
/// Ten path identifiers, path1 through path10, valued 0 to 9 in declaration order.
/// </summary>
public enum HorsePaths
{
    path1,
    path2,
    path3,
    path4,
    path5,
    path6,
    path7,
    path8,
    path9,
    path10,
}
