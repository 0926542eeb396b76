
/*
 * Binds the inherited static CRUD calls to PmImage, selecting its pmimage rows.
 */
namespace ObneTor.Service
{
    public class PmImages : CRUDInterface<PmImage>
    {
        public PmImages()
            : base()
        { }
    }
}
