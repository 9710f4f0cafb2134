/*
 * Model-finalizing convention that gives each table-mapped entity a trigger entry in the model
 * when it has none, so EF Core's SQL Server provider saves those tables without an OUTPUT clause.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using System.Collections.Immutable;
using System.Linq;

namespace Database.Data
{
    //https://learn.microsoft.com/en-us/ef/core/modeling/triggers
    // this is provided to solve : "The object 'tablename' cannot be modified because it has enabled triggers and uses an OUTPUT clause to return affected values"
    public class BlankTriggerAddingConvention : IModelFinalizingConvention
    {
        public virtual void ProcessModelFinalizing(
            IConventionModelBuilder modelBuilder,
            IConventionContext<IConventionModelBuilder> context)
        {
            foreach (var entityType in modelBuilder.Metadata.GetEntityTypes())
            {
                // Create returns null for entity types not mapped to a table, such as view-mapped
                // entities, and those are skipped.
                var table = StoreObjectIdentifier.Create(entityType, StoreObjectType.Table);
                if (table is not null
                    && entityType.GetDeclaredTriggers().All(
                        t => t.GetDatabaseName(table.Value) is null))
                {
                    // The name is only recorded in model metadata; nothing here creates a database
                    // trigger.
                    entityType.Builder.HasTrigger(table.Value.Name + "_Trigger");
                }

                // Entity splitting maps extra tables through fragments, and each of them needs its
                // own entry.
                foreach (var fragment in entityType.GetMappingFragments(StoreObjectType.Table))
                {
                    if (entityType.GetDeclaredTriggers().All(
                        t => t.GetDatabaseName(fragment.StoreObject) is null))
                    {
                        entityType.Builder.HasTrigger(fragment.StoreObject.Name + "_Trigger");
                    }
                }
            }
        }
    }
}
