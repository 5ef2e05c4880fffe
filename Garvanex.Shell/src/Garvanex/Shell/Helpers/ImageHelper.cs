using System;
using System.Drawing;

using CentralServer;

using Garvanex.Controls;
using Garvanex.Data;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Статичный класс, содержащий вспомогательные методы для рисунков.
    /// </summary>
    public static class ImageHelper
    {
        #region Public routines

        /// <summary>
        /// Возвращает изображение заданного типа размерами 16х16.
        /// </summary>
        /// <returns>Изображение из <see cref="ImageStore16"/>.</returns>
        public static Image GetImage16(this ImageType imageType)
        {
            // Checking Contains first turns an unregistered image type into null rather than an
            // indexer lookup failure.
            if (!UiGlobals.ImageStore16.Contains(imageType))
                return null;
            return UiGlobals.ImageStore16[imageType];
        }

        /// <summary>
        /// Возвращает изображение заданного типа размерами 16х16.
        /// </summary>
        /// <returns>Изображение из <see cref="ImageStore16"/>.</returns>
        public static Image GetImage16(ResourceType resourceType)
        {
            // The resource type is mapped to its object type first, because the image type is
            // stored per object type.
            var imageType = resourceType.ToCSObjectTypes().GetCsObjectInfo().ImageType;
            return GetImage16(imageType);
        }

        /// <summary>
        /// Извлекает изображение устройства.
        /// </summary>
        /// <param name="resource">Устройство или его родительский объект системы.</param>
        /// <param name="defaultImageType">Ипользуемый тип изображения по умолчанию.</param>
        /// <returns>Связанное изображение.</returns>
        public static Image GetImage16(this IResource resource, ImageType defaultImageType = default(ImageType))
        {
            // With no resource the caller's default image type is used; if that default is not in
            // the store the result is null.
            if (resource == null)
                return GetImage16(defaultImageType);
            var imageType = resource.GetImageType();
            return GetImage16(imageType);
        }

        /// <summary>
        /// Возвращает изображение заданного типа размерами 32х32.
        /// </summary>
        /// <returns>Изображение из <see cref="ImageStore32"/>.</returns>
        /// <summary>The resource's 16-pixel icon; the default image type's when there is no resource.</summary>
        public static Image GetIcon(this IResource resource, ImageType defaultImageType)
        {
            return resource.GetImage16(defaultImageType);
        }

        public static Image GetImage32(this ImageType imageType)
        {
            // As with the 16x16 store, an unknown type yields null.
            if (!UiGlobals.ImageStore32.Contains(imageType))
                return null;
            return UiGlobals.ImageStore32[imageType];
        }

        /// <summary>
        /// Возвращает изображение заданного типа размерами 16х16.
        /// </summary>
        /// <returns>Изображение из <see cref="ImageStore16"/>.</returns>
        public static Image GetImage16(this CSObjectTypes resourceType)
        {
            var imageType = resourceType.GetCsObjectInfo().ImageType;
            return GetImage16(imageType);
        }

        /// <summary>
        /// Возвращает изображение заданного типа размерами 32х32.
        /// </summary>
        /// <returns>Изображение из <see cref="ImageStore32"/>.</returns>
        public static Image GetImage32(CSObjectTypes resourceType)
        {
            var imageType = resourceType.GetCsObjectInfo().ImageType;
            return GetImage32(imageType);
        }

        #endregion
    }
}
