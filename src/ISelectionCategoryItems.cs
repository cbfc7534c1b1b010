/// <summary>
/// Category access: list categories, set availability by category id, and pick a Model.
/// </summary>
public interface ISelectionCategoryItems
{
    DataCategory[] GetCategories();
    void SetAvailableCategory(int idCategory, int available);
}

public interface ISelectionHouseAndShop
{
    DataCategory[] GetDataCategories();
    Model SelectModel(int category, int id);
}
