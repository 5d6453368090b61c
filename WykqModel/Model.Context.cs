/*
 * Exposes an Entity Framework ObjectContext over the six WykqModel entity sets, connecting through
 * the configured connection string named WykqEntities. Each set property builds its ObjectSet on
 * first read and caches it, so later reads return the same instance. The AddTo methods add new
 * objects to the matching set by name. Added objects are written to the database only when
 * SaveChanges is called on this context.
 */
namespace WykqModel
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public partial class WykqEntities : ObjectContext
    {
        public WykqEntities()
            : base("name=WykqEntities", "WykqEntities")
        {
            // With lazy loading on, related objects are fetched when first accessed instead of
            // needing an explicit load.
            this.ContextOptions.LazyLoadingEnabled = true;
            // Runs after setup so a partial implementation sees a configured context; without one,
            // the compiler drops the call.
            OnContextCreated();
        }
    
        public ObjectSet<Wy_admin> Wy_admin
        {
            // The null-coalescing assignment creates the set only once per context.
            get { return _Wy_admin  ?? (_Wy_admin = CreateObjectSet<Wy_admin>("Wy_admin")); }
        }
        private ObjectSet<Wy_admin> _Wy_admin;
    
        public ObjectSet<Wy_bm> Wy_bm
        {
            get { return _Wy_bm  ?? (_Wy_bm = CreateObjectSet<Wy_bm>("Wy_bm")); }
        }
        private ObjectSet<Wy_bm> _Wy_bm;
    
        public ObjectSet<Wy_kqsj> Wy_kqsj
        {
            get { return _Wy_kqsj  ?? (_Wy_kqsj = CreateObjectSet<Wy_kqsj>("Wy_kqsj")); }
        }
        private ObjectSet<Wy_kqsj> _Wy_kqsj;
    
        public ObjectSet<Wy_rjzc> Wy_rjzc
        {
            get { return _Wy_rjzc  ?? (_Wy_rjzc = CreateObjectSet<Wy_rjzc>("Wy_rjzc")); }
        }
        private ObjectSet<Wy_rjzc> _Wy_rjzc;
    
        public ObjectSet<Wy_user> Wy_user
        {
            get { return _Wy_user  ?? (_Wy_user = CreateObjectSet<Wy_user>("Wy_user")); }
        }
        private ObjectSet<Wy_user> _Wy_user;
    
        public ObjectSet<Wy_ygkq> Wy_ygkq
        {
            get { return _Wy_ygkq  ?? (_Wy_ygkq = CreateObjectSet<Wy_ygkq>("Wy_ygkq")); }
        }
        private ObjectSet<Wy_ygkq> _Wy_ygkq;

        #region Partial Methods
    
        partial void OnContextCreated();

        #endregion

        /// <summary>
        /// The string must match the entity set name in the model, or AddObject throws.
        /// </summary>
        public void AddToWy_admin(Wy_admin wy_admin)
        {
            base.AddObject("Wy_admin", wy_admin);
        }

        public void AddToWy_bm(Wy_bm wy_bm)
        {
            base.AddObject("Wy_bm", wy_bm);
        }

        public void AddToWy_kqsj(Wy_kqsj wy_kqsj)
        {
            base.AddObject("Wy_kqsj", wy_kqsj);
        }

        public void AddToWy_rjzc(Wy_rjzc wy_rjzc)
        {
            base.AddObject("Wy_rjzc", wy_rjzc);
        }

        public void AddToWy_user(Wy_user wy_user)
        {
            base.AddObject("Wy_user", wy_user);
        }

        public void AddToWy_ygkq(Wy_ygkq wy_ygkq)
        {
            base.AddObject("Wy_ygkq", wy_ygkq);
        }
    }
}
