namespace SelvaZa.DbCore.Entitys
{
    /// <summary>
    /// Every method requires an EntityBase type with a public parameterless constructor;
    /// GetPrimaryKey returns an array, so a table may report more than one key column.
    /// </summary>
    internal interface IEntityAnaly
    {
        /// <summary>
        /// 按属性获取
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        object GetPropertyValue<TEntity>(TEntity entity, string propertyName)
            where TEntity : EntityBase, new();

        /// <summary>
        /// 获取所有对应的列
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        string[] GetAllFields<TEntity>() where TEntity : EntityBase, new();

        /// <summary>
        /// 获取属性对应的EntityAttribute特性
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        EntityAttribute GetAttribute<TEntity>(string propertyName) where TEntity : EntityBase, new();

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        string GetTableName<TEntity>() where TEntity : EntityBase, new();

        /// <summary>
        /// 获取主键对应列名
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        string[] GetPrimaryKey<TEntity>() where TEntity : EntityBase, new();
    }
}
