// Stand-in for the Spine runtime's loading types (Spine.SkeletonBinary, Spine.AttachmentLoader,
// Spine.AtlasAttachmentLoader, Spine.Atlas; the animation runtime of a renderer is not rebuilt): they
// hold what they are given. The binary skeleton format is not read: ReadSkeletonData gives a new, empty
// SkeletonData (see SkeletonData.cs).
using System;
using System.Collections;
using System.IO;

namespace Spine
{
    public interface AttachmentLoader
    {
    }

    public class Atlas
    {
    }

    public class AtlasAttachmentLoader : AttachmentLoader
    {
        private readonly Atlas[] atlasArray;

        public AtlasAttachmentLoader(params Atlas[] atlasArray)
        {
            if (atlasArray == null)
            {
                throw new ArgumentNullException(nameof(atlasArray));
            }
            this.atlasArray = atlasArray;
        }
    }

    public class SkeletonBinary
    {
        private readonly AttachmentLoader attachmentLoader;

        public SkeletonBinary(AttachmentLoader attachmentLoader)
        {
            if (attachmentLoader == null)
            {
                throw new ArgumentNullException(nameof(attachmentLoader));
            }
            this.attachmentLoader = attachmentLoader;
            Scale = 1f;
        }

        public float Scale { get; set; }

        public SkeletonData ReadSkeletonData(Stream input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            return new SkeletonData();
        }

        /// <summary>
        /// Reads step by step: yields null once, then the SkeletonData as the last value.
        /// </summary>
        public IEnumerator ReadSkeletonDataIE(Stream input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }
            yield return null;
            yield return new SkeletonData();
        }
    }
}
