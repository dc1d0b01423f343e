/*
 * LocalConfiguration is built from a file name of the form SystemConfiguration_name_category.json,
 * or from a name and category given directly. The listing skips the base file without a suffix,
 * other names and other extensions. Display shows the name, two spaces and a label for known
 * categories.
 */
using Xunit;

namespace SmartGanttConfiguration.Tests;

public class LocalConfigurationTests
{
    [Fact]
    public void ListsNamedSystemConfigurationFilesOnly()
    {
        using var folder = new TempFolder();
        foreach (var name in new[] { "SystemConfiguration.json", "SystemConfiguration_plant1_dev.json", "SystemConfiguration_line_2_prod.json", "Other.json", "SystemConfiguration_x_dev.txt" })
        {
            File.WriteAllText(Path.Combine(folder.Path, name), "{}");
        }

        var locals = LocalConfiguration.GetLocalConfigurations(folder.Path).OrderBy(l => l.Name).ToList();

        // line_2_prod splits at its last underscore, so the name keeps its own underscore.
        Assert.Equal(["line_2", "plant1"], locals.Select(l => l.Name));
        Assert.Equal(["prod", "dev"], locals.Select(l => l.Category));
        // dev and prod map to Korean labels, and ToString gives back the file name.
        Assert.Equal("plant1  개발", locals[1].Display());
        Assert.Equal("line_2  운영", locals[0].Display());
        Assert.Equal("SystemConfiguration_plant1_dev.json", locals[1].ToString());
    }

    [Fact]
    public void NameWithoutCategory()
    {
        var local = new LocalConfiguration("SystemConfiguration_plant1.json");

        Assert.Equal(("plant1", ""), (local.Name, local.Category));
        // With no category the label is empty but the two spaces remain. An unrecognised category
        // such as test also shows no label.
        Assert.Equal("plant1  ", local.Display());
        Assert.Equal("SystemConfiguration_plant1.json", local.ToString());
        Assert.Equal("plant1  ", new LocalConfiguration("plant1", "test").Display());
    }
}
