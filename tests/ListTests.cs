/*
 * Checks that each site drop-down lists its lookup rows, in order, after the prompt entry.
 */
using Xunit;

[Collection("stand-in")]
public class ListTests
{
    [Fact]
    public void SiteListsComeFromTheirLookupTables()
    {
        var cities = Dropdown.GetCustomerbookingformcitylist();
        // Index 1 is the first entry after the prompt, and its key is expected to be 1.
        Assert.Equal("1", cities[1].Value);
        Assert.Equal(new[] { "Lahore", "Karachi" }, Lists.Texts(cities));
        Assert.Equal(new[] { "Lahore", "Karachi" }, Lists.Texts(Dropdown.GetSignupcityname()));
        Assert.Equal(new[] { "Books to Karachi" }, Lists.Texts(Dropdown.GetCustomereidtbookingformparcelname()));
        Assert.Equal(new[] { "Supplier" }, Lists.Texts(Dropdown.GetStoreexecutercompanytype()));
        Assert.Equal(new[] { "Stationery" }, Lists.Texts(Dropdown.GetStoreexecutercompanycategory()));
        Assert.Equal(new[] { "Furniture" }, Lists.Texts(Dropdown.GetStoreexecuterinventorycategory()));
        Assert.Equal(new[] { "Chair" }, Lists.Texts(Dropdown.GetStoreexecuterinventorytype()));
        Assert.Equal(new[] { "Accounts" }, Lists.Texts(Dropdown.GetStoreexecuterdepartmentname()));
        Assert.Equal(new[] { "Office chair" }, Lists.Texts(Dropdown.GetStoreexecuterinventoryname()));
        Assert.Equal(new[] { "Paper House", "Ink Works" }, Lists.Texts(Dropdown.GetStoreexecutercompanyname()));
        Assert.Equal(new[] { "Monthly store bill" }, Lists.Texts(Dropdown.GetStoreexecuterbillname()));
        Assert.Equal(new[] { "Monthly store bill" }, Lists.Texts(Dropdown.GetStoreexecuterbillnameI()));
    }
}
