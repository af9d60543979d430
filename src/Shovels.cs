/// <summary>
/// The shovel turns about x by dir within its limits, as the jib does.
/// </summary>
public class Shovels : CraneJib {
}
