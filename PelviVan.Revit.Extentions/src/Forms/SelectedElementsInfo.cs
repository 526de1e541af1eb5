using Autodesk.Revit.DB;

namespace PelviVan.Revit.Extentions.Forms
{
    /// <summary>
    /// Данные элемента выделеного на экране
    /// </summary>
    public class SelectedElementsInfo
    {
        /// <summary>
        /// Идентификатор Id
        /// </summary>
        private ElementId _id;

        /// <summary>
        /// Нулевые координаты элемента
        /// </summary>
        private XYZ _insertionPoint;

        /// <summary>
        /// Хост основные данные
        /// </summary>
        private Element _host;

        /// <summary>
        /// Ориентация фасада
        /// </summary>
        private XYZ _facingOrientation;

        /// <summary>
        /// Ориентация подъема
        /// </summary>
        private XYZ _handOrientation;

        /// <summary>
        /// Угол поворота базовой точки в горизонтальной плоскости в радианах относительно положительной оси X.
        /// </summary>
        private double _rotation;

        /// <summary>
        /// Ориентация подъема
        /// </summary>
        public XYZ HandOrientation
        {
            // The getter returns the stored reference; Revit XYZ values are immutable, so sharing
            // it cannot change this record.
            get => _handOrientation;
            // No check is made, so null can be assigned here.
            set => _handOrientation = value;
        }

        /// <summary>
        /// Ориентация - лицевая часть
        /// </summary>
        public XYZ FacingOrientation
        {
            get => _facingOrientation;
            set => _facingOrientation = value;
        }

        /// <summary>
        /// Угол поворота базовой точки в горизонтальной плоскости в радианах относительно положительной оси X.
        /// </summary>
        public double Rotation
        {
            // A rotation of zero cannot tell an element that faces along X from one built by the
            // shorter constructor.
            get => _rotation;
            set => _rotation = value;
        }

        /// <summary>
        /// Ссылка на хост элемента
        /// </summary>
        public Element Host
        {
            // The host is held as a live Revit element, so it is only valid while its document is
            // open.
            get => _host;
            set => _host = value;
        }

        /// <summary>
        /// Данные элемента выделеного на экране
        /// </summary>
        /// <param name="id">Идентификатор Id</param>
        /// <param name="insertionPoint">Нулевые координаты элемента</param>
        /// <param name="host">Ссылка на хост элемента</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            // This constructor leaves FacingOrientation and HandOrientation null and Rotation at
            // zero, so readers must check for null before using either direction.
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }


        /// <summary>
        /// Данные элемента выделеного на экране
        /// </summary>
        /// <param name="id">Идентификатор Id</param>
        /// <param name="insertionPoint">Нулевые координаты элемента</param>
        /// <param name="host">Ссылка на хост элемента</param>
        /// <param name="facing">Горизонтальная ориентация</param>
        /// <param name="rotation">Угол поворота базовой точки в радианах относительно положительной оси X.</param>
        /// <param name="handOrientation">вертикальная ориентация</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing,
            double rotation, XYZ handOrientation)
        {
            // This constructor fills every field, so elements built here carry both directions and
            // the rotation angle.
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            // The angle is in radians from the positive X axis in the horizontal plane, so a
            // quarter turn is about 1.5708, not 90.
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        /// <summary>
        /// Нулевые координаты элемента
        /// </summary>
        public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }

        /// <summary>
        /// Идентификатор Id
        /// </summary>
        public ElementId Id { get => _id; set => _id = value; }
    }
}
